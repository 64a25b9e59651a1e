/*
 * Read-only record of one coefficient used to compute a heat pump's standard COP characteristic.
 * It links a heat pump kind id and a standard point id with two temperatures, theta_sc and
 * theta_sk, and the coefficient itself. All values are set only by the constructor. ObjectName
 * gives the base Logika a fixed descriptive text.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class StandardneKarakteristikeCOPRecord : Logika
    {
        #region Attributes

        private int _id;
        private int _idVrstaDT;
        private int _standardnaTockaId;
        private double _theta_sk;
        private int _theta_sc;
        private double _koef;

        #endregion

        #region Properties

        public override string ObjectName
        {
            get { return "koeficijent za računanje standardne karakteristike COP dizalice topline."; }
        }

        public int Id
        {
            get { return _id; }
        }

        public int IdVrstaDT
        {
            get { return _idVrstaDT; }
        }

        public int StandardnaTockaId
        {
            get { return _standardnaTockaId; }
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

        #endregion Accessor methods


        #region Construction

        /// <summary>
        /// Parameters take theta_sc, an int, before theta_sk, a double. Swapping them at a call
        /// site would still compile if the sk value is a whole number, because an int converts
        /// implicitly to double.
        /// </summary>
        public StandardneKarakteristikeCOPRecord(int id, int idVrstaDT, int standardnaTockaId,
                                     int theta_sc, double theta_sk, double koef)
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

        #endregion Disposal Methods
    }
}
