/*
 * Holds one pass of an iterative PTV calculation: an iteration number and six twelve-element
 * double arrays, all allocated zero-filled by the constructor so none starts null.
 */
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav
{
    public class IteracijaProracunaPTV
    {
        public IteracijaProracunaPTV(int brojIteracije)
        {
            this.BrojIteracije = brojIteracije;
            // Every array has twelve slots, indexed 0 to 11.
            this.Q_W = new double[12];
            this.Q_W_dis_out = new double[12];
            this.Q_W_dis_in = new double[12];
            this.Q_W_gen_out = new double[12];
            this.Q_W_gen_in = new double[12];
            this.Q_W_ls_rbl = new double[12];
        }
        public int BrojIteracije { get; set; }
        public double[] Q_W { get; set; }
        public double[] Q_W_dis_out { get; set; }
        public double[] Q_W_dis_in { get; set; }
        public double[] Q_W_gen_out { get; set; }
        public double[] Q_W_gen_in { get; set; }
        public double[] Q_W_ls_rbl { get; set; }
    }
}
