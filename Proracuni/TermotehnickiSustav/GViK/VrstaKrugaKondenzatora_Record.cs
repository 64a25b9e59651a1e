/*
 * Pairs an id and a VrstaKruga name with one PomocneKolekcije.VrstaKondenzatora_Record and a
 * Default marker. All four properties have public setters, so the link to VrstaKondenzatora can be
 * swapped after construction.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    public class VrstaKrugaKondenzatora_Record
    {
        private int _id;
        private string _vrstaKruga;
        private PomocneKolekcije.VrstaKondenzatora_Record _vrstaKondenzatora;
        private bool _default;

        /// <summary>
        /// vrstaKondenzatora is stored as passed, without a null check, so VrstaKondenzatora
        /// returns null if the caller supplied null.
        /// </summary>
        public VrstaKrugaKondenzatora_Record(int id, string vrstaKruga, PomocneKolekcije.VrstaKondenzatora_Record vrstaKondenzatora, bool __default = false)
        {
            _id = id;
            _vrstaKruga = vrstaKruga;
            _vrstaKondenzatora = vrstaKondenzatora;
            _default = __default;
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public string VrstaKruga
        {
            get { return _vrstaKruga; }
            set { _vrstaKruga = value; }
        }

        public PomocneKolekcije.VrstaKondenzatora_Record VrstaKondenzatora
        {
            get { return _vrstaKondenzatora; }
            set { _vrstaKondenzatora = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
    }
}
