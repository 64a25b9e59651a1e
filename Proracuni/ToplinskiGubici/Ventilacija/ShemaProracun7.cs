using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.XPath;
using Proracuni;
using Proracuni.PotrebnaEnergija;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class ShemaProracun7 : ShemaProracun8
    {
        public ShemaProracun7(MehanickaVentilacija mehanickaVentilacija)
            : base(mehanickaVentilacija)
        {
            
        }

        /// <summary>
        /// Same loop as the base method, but with k_v_C fixed at 0, so Delta_h_opt_C is always 0 in
        /// this scheme.
        /// </summary>
        protected override void Azuriraj_Delta_h_opt_C_Satni()
        {
            float q_C_nd;

            PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = PotrebnaEnergija;
            
            // k_v_C je 0 jer je za shemu 7 nepostojece djelovanje sustava za hlađenje
            float k_v_C = 0;

            //telo funkcije je ponovljeno jer se ne moze pozvati baznu funkciju sa dve parametarske vrednosti
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    q_C_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;

                    this.Delta_h_opt_C_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);
                }
            }
        }
    }
}
