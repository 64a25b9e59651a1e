/*
 * Describes one option with a Naziv, a float f_perf and a Default flag, built either empty or from
 * constructor values, with no database access and nothing computed.
 */
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class NacinUgradnjePVModula : Basics.Logika
    {
        int _id;
        string _naziv;
        float _f_perf;
        /// <summary>
        /// Starts false, so the parameterless constructor yields a non-default item.
        /// </summary>
        bool _default = false;

        /// <summary>
        /// The parameter _default hides the field of the same name, so the value is stored through
        /// the Default property. It is false when omitted.
        /// </summary>
        public NacinUgradnjePVModula(int Id, string Naziv, float f_perf, bool _default = false)
        {
            this.Id = Id;
            this.Naziv = Naziv;
            this.f_perf = f_perf;
            this.Default = _default;
        }
        public NacinUgradnjePVModula() { }

        public override string ObjectName
        {
            get
            {
                return "Nacin ugradnje PV modula";
                
            }
        }
        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        public float f_perf
        {
            get { return _f_perf; }
            set { _f_perf = value; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion
    }
}
