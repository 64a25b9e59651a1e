/*
 * Holds the results of one pass of an iterative cooling calculation as twenty-four arrays of
 * twelve doubles each, most of them in Sobni and GVIK pairs. The constructor allocates every
 * array, so all entries start at 0.0 and none is null until a caller replaces it through a public
 * setter.
 */
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav
{
    public class IteracijaProracunaHladenja
    {
        /// <summary>
        /// brojIteracije is stored as given, with no range check, and nothing here ties it to the
        /// array contents.
        /// </summary>
        public IteracijaProracunaHladenja(int brojIteracije)
        {
            this.BrojIteracije = brojIteracije;
            // The length 12 is fixed here, so code indexing these arrays must stay within 0 to 11.
            // An array assigned later through a setter can have any length.
            this.Q_C_em_out_Sobni = new double[12];
            this.Q_C_em_out_GVIK = new double[12];
            this.Q_C_em_in_Sobni = new double[12];
            this.Q_C_em_in_GVIK = new double[12];
            this.Q_C_dis_out_Sobni = new double[12];
            this.Q_C_dis_out_GVIK = new double[12];
            this.Q_C_dis_in_Sobni = new double[12];
            this.Q_C_dis_in_GVIK = new double[12];
            this.Q_C_gen_out_Sobni = new double[12];
            this.Q_C_gen_out_GVIK = new double[12];
            // Q_C_gen_in has no Sobni/GVIK split, unlike the arrays around it.
            this.Q_C_gen_in = new double[12];
            this.Q_C_ls_Sobni = new double[12];
            this.Q_C_ls_GVIK = new double[12];
            this.Q_C_aux_rvd_Sobni = new double[12];
            this.Q_C_aux_rvd_GVIK = new double[12];
            this.Q_C_ls_rbl_Sobni = new double[12];
            this.Q_C_ls_rbl_GVIK = new double[12];
            // Q_W_ls_rbl, W_Ve_aux and Eta_rvd are likewise single arrays without a Sobni/GVIK
            // pair.
            this.Q_W_ls_rbl = new double[12];
            this.W_Ve_aux = new double[12];
            this.Eta_rvd = new double[12];
            this.Q_C_ls_rvd_Sobni = new double[12];
            this.Q_C_ls_rvd_GVIK = new double[12];
            this.Q_W_ls_rvd_Sobni = new double[12];
            this.Q_W_ls_rvd_GVIK = new double[12];
        }
        public int BrojIteracije { get; set; }
        
        public double[] Q_C_em_out_Sobni { get; set; }
        public double[] Q_C_em_out_GVIK { get; set; }

        public double[] Q_C_em_in_Sobni { get; set; }
        public double[] Q_C_em_in_GVIK { get; set; }

        public double[] Q_C_dis_out_Sobni { get; set; }
        public double[] Q_C_dis_out_GVIK { get; set; }

        public double[] Q_C_dis_in_Sobni { get; set; }
        public double[] Q_C_dis_in_GVIK { get; set; }

        public double[] Q_C_gen_out_Sobni { get; set; }
        public double[] Q_C_gen_out_GVIK { get; set; }

        public double[] Q_C_gen_in { get; set; }

        public double[] Q_C_ls_Sobni { get; set; }
        public double[] Q_C_ls_GVIK { get; set; }

        public double[] Q_C_aux_rvd_Sobni { get; set; }
        public double[] Q_C_aux_rvd_GVIK { get; set; }

        public double[] Q_C_ls_rbl_Sobni { get; set; }
        public double[] Q_C_ls_rbl_GVIK { get; set; }
        public double[] Q_W_ls_rbl { get; set; }

        public double[] W_Ve_aux { get; set; }

        public double[] Eta_rvd { get; set; }

        public double[] Q_C_ls_rvd_Sobni { get; set; }
        public double[] Q_C_ls_rvd_GVIK { get; set; }
        public double[] Q_W_ls_rvd_Sobni { get; set; }
        public double[] Q_W_ls_rvd_GVIK { get; set; }
    }
}
