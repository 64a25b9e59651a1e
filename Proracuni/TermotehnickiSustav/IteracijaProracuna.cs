/*
 * Holds the results of one calculation pass, numbered by BrojIteracije. Each result is a
 * twelve-element double array, indexed 0 to 11. Every Q_H quantity is kept twice, once with a
 * Sobni suffix and once with a GVIK suffix. The others are kept once, except Q_W_ls_rvd, which is
 * split the same way. The constructor allocates every array, so right after construction no
 * property is null and every slot reads 0.0 until other code fills it.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav
{
    public class IteracijaProracuna
    {
        /// <summary>
        /// Allocates all 32 arrays, one per property. A property added without an allocation here
        /// would stay null while the rest are usable.
        /// </summary>
        public IteracijaProracuna(int brojIteracije)
        {
            BrojIteracije = brojIteracije;

            Q_H_em_out_Sobni   = new double[12];
            Q_H_em_out_GVIK    = new double[12];
            Q_H_em_in_Sobni    = new double[12];
            Q_H_em_in_GVIK     = new double[12];
            Q_H_dis_out_Sobni  = new double[12];
            Q_H_dis_in_Sobni   = new double[12];
            Q_H_dis_out_GVIK   = new double[12];
            Q_H_dis_in_GVIK    = new double[12];
            Q_W_dis_out        = new double[12];
            Q_W_dis_in         = new double[12];
            Q_H_gen_out_Sobni  = new double[12];
            Q_H_gen_out_GVIK   = new double[12];
            Q_W_gen_out        = new double[12];
            Q_HW_gen_out       = new double[12];
            Q_HW_gen_in        = new double[12];
            Q_H_ls_Sobni       = new double[12];
            Q_H_ls_GVIK        = new double[12];
            Q_H_aux_rvd_Sobni  = new double[12];
            Q_H_aux_rvd_GVIK   = new double[12];
            // The Ukupni arrays sit beside their part arrays, but nothing here sums the parts, so
            // whether the two agree depends on the code that writes them.
            Q_H_ls_rbl_Sobni_Ukupni = new double[12];
            Q_H_ls_rbl_Sobni   = new double[12];
            Q_H_aux_ls_rbl_Sobni = new double[12];
            Q_H_ls_rbl_GVIK_Ukupni  = new double[12];
            Q_H_ls_rbl_GVIK    = new double[12];
            Q_H_aux_ls_rbl_GVIK   = new double[12];
            Q_W_ls_rbl         = new double[12];
            W_HW_aux           = new double[12];
            // Eta_rvd also starts at 0.0 in every slot rather than at any neutral factor, so
            // reading it before it is assigned yields zero.
            Eta_rvd            = new double[12];
            Q_H_ls_rvd_Sobni   = new double[12];
            Q_H_ls_rvd_GVIK    = new double[12];
            Q_W_ls_rvd_Sobni   = new double[12];
            Q_W_ls_rvd_GVIK    = new double[12];


        }
        

        public int BrojIteracije { get; set; }

        /// <summary>
        /// The setters are public, so a caller can replace an array with one of a different length;
        /// nothing here rechecks the twelve-element size that the constructor sets up.
        /// </summary>
        public double[] Q_H_em_out_Sobni { get; set; }
        public double[] Q_H_em_out_GVIK { get; set; } 
        public double[] Q_H_em_in_Sobni { get; set; } 
        public double[] Q_H_em_in_GVIK { get; set; } 
        public double[] Q_H_dis_out_Sobni { get; set; }
        public double[] Q_H_dis_in_Sobni { get; set; }
        public double[] Q_H_dis_out_GVIK { get; set; }
        public double[] Q_H_dis_in_GVIK { get; set; }
        public double[] Q_W_dis_out { get; set; }
        public double[] Q_W_dis_in { get; set; }
        public double[] Q_H_gen_out_Sobni { get; set; }
        public double[] Q_H_gen_out_GVIK { get; set; }
        public double[] Q_W_gen_out { get; set; }
        public double[] Q_HW_gen_out { get; set; }
        public double[] Q_HW_gen_in { get; set; }
        public double[] Q_H_ls_Sobni { get; set; }
        public double[] Q_H_ls_GVIK { get; set; }
        public double[] Q_H_aux_rvd_Sobni { get; set; }
        public double[] Q_H_aux_rvd_GVIK { get; set; }
        public double[] Q_H_ls_rbl_Sobni_Ukupni { get; set; }
        public double[] Q_H_ls_rbl_Sobni { get; set; }
        public double[] Q_H_aux_ls_rbl_Sobni { get; set; }
        public double[] Q_H_ls_rbl_GVIK_Ukupni { get; set; }
        public double[] Q_H_ls_rbl_GVIK { get; set; }
        public double[] Q_H_aux_ls_rbl_GVIK { get; set; }
        public double[] Q_W_ls_rbl { get; set; }
        public double[] W_HW_aux { get; set; }
        public double[] Eta_rvd { get; set; }
        public double[] Q_H_ls_rvd_Sobni { get; set; }
        public double[] Q_H_ls_rvd_GVIK { get; set; }
        public double[] Q_W_ls_rvd_Sobni { get; set; }
        public double[] Q_W_ls_rvd_GVIK { get; set; }
    }
}
