/*
 * Builds heat-energy balances for one system type on top of an empty abstract base. Each private
 * helper adds and subtracts its energy terms in one expression and returns zero whenever
 * SharedGlobals.NumberIsValid rejects the result. Parameter names line up so that one helper's
 * result can be passed as an input to the next, for example emission output into distribution
 * output and distribution losses into generator output.
 */
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	public class GViKSustav : VKSustav_Generic
	{
		private double Izracunaj_Q_H_dis_out(double q_H_em_out, double q_H_em_aux_rvd, double q_H_em_ls)
        {

            // Subtracts the recovered auxiliary energy and adds the losses, for example 1000 - 50
            // + 120 = 1070.
            double value = q_H_em_out - q_H_em_aux_rvd + q_H_em_ls;
            // An invalid result becomes zero rather than being passed on, so callers cannot tell a
            // real zero from a rejected value.
            if (!SharedGlobals.NumberIsValid(value))
            {
                value = 0;
            }
            return value;
        }

        private double Izracunaj_Q_H_gen_out(double q_H_dis_out, double q_H_dis_aux_rvd, double q_H_dis_ls, double q_H_AHU_ls)
        {
            // Same pattern with one more loss term, for example 1070 - 30 + 80 + 40 = 1160.
            double value = q_H_dis_out - q_H_dis_aux_rvd + q_H_dis_ls + q_H_AHU_ls;
            if (!SharedGlobals.NumberIsValid(value))
            {
                value = 0;
            }
            return value;
        }

        private double Izracunaj_Q_H_em_out(double q_H_nd, double q_steam, double q_H_ls_rvd_sum, double q_W_ls_rvd_sum)
        {
            // Recovered heating and water losses are subtracted, so the result can fall below zero
            // when they exceed the demand plus steam.
            double value = q_H_nd + q_steam - q_H_ls_rvd_sum - q_W_ls_rvd_sum;
            if (!SharedGlobals.NumberIsValid(value))
            {
                value = 0;
            }
            return value;
        }

        private double Izracunaj_Q_H_dis_ls(double q_H_dis_f_ls, double q_H_dis_duct_ls)
        {
            // Plain sum of the two distribution loss parts.
            double value = q_H_dis_f_ls + q_H_dis_duct_ls;
            if (!SharedGlobals.NumberIsValid(value))
            {
                value = 0;
            }
            return value;
        }
		/// <summary>
		/// Sets no state; the helpers use only their arguments.
		/// </summary>
		public GViKSustav ()
		{
		}
	}
}
