/*
 * Holds one read-only coefficient for computing a heat pump's standard performance characteristic.
 * It is keyed by heat pump type, standard point and the two temperatures theta_sc and theta_sk.
 * All values are set once through the constructor and are only exposed through getters.
 */
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class StandardneKarakteristikeUcinkaDTRecord : Basics.Logika
    {
        private int _id;
        private int _idVrstaDT;
        private int _standardnaTockaId;
        private double _theta_sk;
        private int _theta_sc;
        private double _koef;
        public override string ObjectName
        {
            get { return "koeficijent za računanje standardne karakteristike učinka dizalice topline."; }
        }

        public int Id
        {
            get { return _id; }
        }

        public int StandardnaTockaId
        {
            get { return _standardnaTockaId; }
        }

        public int IdVrstaDT
        {
            get { return _idVrstaDT; }
        }

        public double Theta_sk
        {
            get { return _theta_sk; }
        }

        public int Theta_sc
        {
            get { return _theta_sc; }
        }

        public double Koef
        {
            get { return _koef; }
        }

        /// <summary>
        /// The argument order is theta_sc (int) before theta_sk (double), which differs from the
        /// field order. Two int arguments in these positions would still be accepted if swapped, so
        /// callers must keep this order.
        /// </summary>
        public StandardneKarakteristikeUcinkaDTRecord(int id, int idVrstaDT, int standardnaTockaId, int theta_sc, double theta_sk, double koef)
        {
            _id = id;
            _idVrstaDT = idVrstaDT;
            _standardnaTockaId = standardnaTockaId;
            _theta_sc = theta_sc;
            _theta_sk = theta_sk;
            _koef = koef;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
