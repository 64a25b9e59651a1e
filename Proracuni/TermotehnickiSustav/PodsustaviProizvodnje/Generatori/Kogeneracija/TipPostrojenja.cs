/*
 * Holds one cogeneration plant type as a plain record: an id, a name, a default flag and three
 * efficiency ranges, each in a backing field behind a get/set property. The constructors and
 * setters store values as given, so any range can be replaced later or left null. The other part
 * of this partial class adds three more ranges, which start as zero-filled Iskoristivost objects
 * rather than null.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    /// <summary>
    /// Describes a plant type with its thermal, electrical and total efficiencies; Default is false
    /// unless stated otherwise.
    /// </summary>
    public partial class TipPostrojenja : Logika
    {
        private int _id;
        private string _naziv;
        private Iskoristivost _toplinskaIskoristivost;
        private Iskoristivost _elektricnaIskoristivost;
        private Iskoristivost _ukupnaIskoristivost;
        private bool _default;

        /// <summary>
        /// Arguments go through the properties and are stored unchecked, so a null range stays null
        /// until it is set. The _default parameter reaches its field through the Default property.
        /// </summary>
        public TipPostrojenja(int Id, string Naziv, Iskoristivost toplinskaIskoristivost, Iskoristivost elektricnaIskoristivost, Iskoristivost ukupnaIskoristivost, bool _default = false)
        {
            this.Id = Id;
            this.Naziv = Naziv;
            this.ToplinskaIskoristivost = toplinskaIskoristivost;
            this.ElektricnaIskoristivost = elektricnaIskoristivost;
            this.UkupnaIskoristivost = ukupnaIskoristivost;
            this.Default = _default;
        }

        /// <summary>
        /// Parameterless form leaves all efficiencies null, so callers must set them before reading
        /// them.
        /// </summary>
        public TipPostrojenja()
        {

        }

        /// <summary>
        /// Every instance reports this same fixed name, whatever its Naziv.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Tip kogeneracijskog postrojenja";
            }
        }
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }

        public Iskoristivost ToplinskaIskoristivost
        {
            get
            {
                return _toplinskaIskoristivost;
            }
            set
            {
                _toplinskaIskoristivost = value;
            }
        }

        public Iskoristivost ElektricnaIskoristivost
        {
            get
            {
                return _elektricnaIskoristivost;
            }
            set
            {
                _elektricnaIskoristivost = value;
            }
        }

        public Iskoristivost UkupnaIskoristivost
        {
            get
            {
                return _ukupnaIskoristivost;
            }
            set
            {
                _ukupnaIskoristivost = value;
            }
        }

        /// <summary>
        /// Nothing here keeps Default unique, so any number of plant types can be marked as
        /// default.
        /// </summary>
        public bool Default { get => _default; set => _default = value; }
    }
}
