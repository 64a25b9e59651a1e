/*
 * Holds fourteen fixed VrstaRashladnika rows in a lazily created, assembly-internal singleton on
 * top of Basics.Collection. Each row is tagged with ints cast from the nested KompresorIliSobni
 * and NacinHladjenja enums. Callers pass the same casts back to GetDefault and
 * GetListByNacinHladenja to pick a default or a list of candidates for one combination. The
 * optional checkGViK flag additionally restricts both methods to rows with CheckGViK set. Plain
 * lookups by Id, exact name or exact Oznaka complete the API, and Dispose clears the rows so the
 * next Instance read rebuilds them.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.GViK
{
    class VrstaRashladnika_Collection : Basics.Collection
    {
        static VrstaRashladnika_Collection _instance;

        private VrstaRashladnika_Collection()
        {
            ChildObject = this;
            // With the enums below, Kompresor and Voda both cast to 1. Rows 1 to 7 are tagged (1,
            // 1), rows 8 to 10 are tagged Kompresor and Zrak (1, 2), and rows 11 to 14 are tagged
            // Sobni and Zrak (2, 2). No row uses Sobni with Voda, so queries for (2, 1) return
            // null or an empty list.
            Add(new VrstaRashladnika(1, "Stapni ili spiralni kompresori s regulacijom \"uklj./isklj.\"", "(1)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, true, false, true, true));
            Add(new VrstaRashladnika(2, "Stapni ili spiralni kompresori s regulacijom na više razina (najmanje 4 razine regulacije snage u multi-kompresorskim setovima)", "(2)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, true, true, true, false));
            Add(new VrstaRashladnika(3, "Stapni kompresori s mogućnošću izvrštenja pojedinog cilindra iz pogona", "(3)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, true, true, true, false));
            Add(new VrstaRashladnika(4, "Stapni ili spiralni kompresori s by-pass kontrolom", "(4)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, true, false, true, false));
            Add(new VrstaRashladnika(5, "Vijčani kompresori s regulacijom pomoću ventila", "(5)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, true, true, true, false));
            Add(new VrstaRashladnika(6, "Turbokompresori s regulacijom usisa prigušivanjem", "(6)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, false, true, true, false));
            Add(new VrstaRashladnika(7, "Apsorpcijski rashladni uređaj, jedno-stupanjski s regulacijom ogrjevnog medija", "(7)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Voda, true, true, true, false));
            Add(new VrstaRashladnika(8, "Stapni ili spiralni kompresori s regulacijom ''uklj./isklj.'' i akumulacijskim spremnikom", "(A)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Zrak, false, false, true, true));
            Add(new VrstaRashladnika(9, "Stapni ili spiralni kompresori s regulacijom na više razina (najmanje 4 razine regulacije snage u multi-kompresorskim setovima)", "(B)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Zrak, false, false, true, false));
            Add(new VrstaRashladnika(10, "Vijčani kompresori s kontrolom pomoću ventila", "(C)", (int)KompresorIliSobni.Kompresor, (int)NacinHladjenja.Zrak, false, false, true, false));
            Add(new VrstaRashladnika(11, "Jednozonski sustav s impulsnom regulacijom ''uklj./isklj.'' ", "(D)", (int)KompresorIliSobni.Sobni, (int)NacinHladjenja.Zrak, false, false, false, true));
            Add(new VrstaRashladnika(12, "Višezonski sustav s impulsnom regulacijom ''uklj./isklj.'' ", "(E)", (int)KompresorIliSobni.Sobni, (int)NacinHladjenja.Zrak, false, false, false, false));
            Add(new VrstaRashladnika(13, "Jednozonski sustav s kontinuiranom regulacijom (npr. frekventno/impulsna regulacija s elektronski reguliranim ekspanzijskim ventilom)", "(F)", (int)KompresorIliSobni.Sobni, (int)NacinHladjenja.Zrak, false, false, false, false));
            Add(new VrstaRashladnika(14, "Višezonski sustav s kontinuiranom regulacijom (npr. frekventno/impulsna regulacija s elektronski reguliranim ekspanzijskim ventilom)", "(G)", (int)KompresorIliSobni.Sobni, (int)NacinHladjenja.Zrak, false, false, true, true));
        }
        /// <summary>
        /// These numbers are what the constructor stores and what callers must pass as ints.
        /// Changing a value changes which rows existing int arguments select.
        /// </summary>
        public enum KompresorIliSobni
        {
            Kompresor = 1,
            Sobni = 2
        }
        /// <summary>
        /// Here Voda is 1 and Zrak is 2, the reverse of SobniFaktorEER_Collection.NacinHladjenja.
        /// Ints from that enum must not be passed to this class.
        /// </summary>
        public enum NacinHladjenja
        {
            Voda = 1,
            Zrak = 2
        }
        public enum GViKIliSobni
        {
            GViK = 1,
            Sobni = 2
        }

        /// <summary>
        /// This override adds nothing, so only the constructor's fourteen rows exist.
        /// </summary>
        public override void Add()
        {

        }

        public static VrstaRashladnika_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new VrstaRashladnika_Collection();
                return _instance;

            }

            private set { _instance = value; }
        }

        /// <summary>
        /// The next Instance read after this reinserts all fourteen rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// The cast throws InvalidCastException if an element is not a VrstaRashladnika.
        /// </summary>
        public new VrstaRashladnika this[int index]
        {
            get
            {
                return (VrstaRashladnika)base[index];
            }
        }

        public VrstaRashladnika Find(int Id)
        {
            foreach (VrstaRashladnika item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Several rows have long, similar names. Only an exact, case-sensitive match counts, and
        /// the first such row wins.
        /// </summary>
        public VrstaRashladnika Find(string Naziv)
        {
            foreach (VrstaRashladnika item in this)
            {
                if (item.Naziv == Naziv)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// The whole code string must match exactly, so any surrounding characters stored in Oznaka
        /// must be passed as well. Returns null when nothing matches.
        /// </summary>
        public VrstaRashladnika FindByOznaka(string Oznaka)
        {
            foreach (VrstaRashladnika item in this)
            {
                if (item.Oznaka == Oznaka)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Both branches scan in insertion order and return the first row with Default set whose
        /// kind and cooling ints equal the arguments. When checkGViK is true the row must also have
        /// CheckGViK set; when it is false CheckGViK is ignored. Returns null if no row passes
        /// every test.
        /// </summary>
        public VrstaRashladnika GetDefault(int kompresorIliSobni, int nacinHladenja, bool checkGViK = false)
        {
            if(checkGViK)
            {
                foreach (VrstaRashladnika item in this)
                {
                    if (item.Default && item.IdKompresorIliSobni == kompresorIliSobni && item.NacinHladjenja == nacinHladenja && item.CheckGViK)
                        return item;
                }
            }
            else
            {
                foreach (VrstaRashladnika item in this)
                {
                    if (item.Default && item.NacinHladjenja == nacinHladenja && item.IdKompresorIliSobni == kompresorIliSobni)
                        return item;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Unlike GetDefault, the Default flag plays no part here, and checkGViK has no default
        /// value. The result is a new list in insertion order, empty when nothing matches, and
        /// changing it does not touch the table.
        /// </summary>
        public List<VrstaRashladnika> GetListByNacinHladenja(int IdKompresorIliSobni, int nacinHladenja, bool checkGViK)
        {
            List<VrstaRashladnika> list = new List<VrstaRashladnika>();
            if(checkGViK)
            {
                // The loop reads Instance rather than this. When the method is reached through
                // Instance the two are the same object. If the singleton was disposed, this read
                // builds a fresh table first.
                foreach (VrstaRashladnika item in Instance)
                {
                    if (item.IdKompresorIliSobni == IdKompresorIliSobni && item.NacinHladjenja == nacinHladenja && item.CheckGViK)
                        list.Add(item);
                }
            }

            else
            {
                // Without checkGViK only the kind and cooling ints are compared, so rows whose
                // CheckGViK is false are included too.
                foreach (VrstaRashladnika item in Instance)
                    {
                        if (item.IdKompresorIliSobni == IdKompresorIliSobni && item.NacinHladjenja == nacinHladenja)
                            list.Add(item);
                    }
            }
            
            
            return list;
        }
    }
}
