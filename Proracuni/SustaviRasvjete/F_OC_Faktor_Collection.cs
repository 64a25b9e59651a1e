/*
 * Holds a fixed table of six F_OC_Faktor rows, each keyed by a detection Id, a lighting-control Id
 * and a regulation-mode Id, and each carrying one factor value. The keys come from enum constants
 * of DetekcijaPrisutnostiOdsutnosti_Collection, KontrolaRadaRasvjete_Collection and
 * NacinRadaRegulacije_Collection, so building this table never reads those singletons. The
 * three-key Find picks the factor for a chosen combination, and
 * NacinRadaRegulacije_Collection.GetList uses it to offer only the modes that have a row.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class F_OC_Faktor_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static F_OC_Faktor_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new F_OC_Faktor_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static F_OC_Faktor_Collection _instance;
        //end-STATIC

        #endregion

        private F_OC_Faktor_Collection()
        {
            base.ChildObject = this;

            // Row Ids come from this counter in the order of the Add calls, so they run 1 to 6;
            // reordering the calls renumbers them.
            int counter = 1;


            int detekcijaBezId = (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.BezDetekcije;
            int detekcijaSaDetekcijom = (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.SaDetekcijom;
            // The control Ids are those of KontrolaRadaRasvjete_Collection.Enums (1 Manual, 2 Auto).
            // Callers must pass the same numbers as the control argument.
            int kontrolaManualId = (int)KontrolaRadaRasvjete_Collection.Enums.Manual;
            int kontrolaAutoId = (int)KontrolaRadaRasvjete_Collection.Enums.Auto;
            int ukljIsklj = (int)NacinRadaRegulacije_Collection.NacinRadaRegulacije_Enum.UkljIsklj;
            int ukljIskljPlusAutoGasenje = (int)NacinRadaRegulacije_Collection.NacinRadaRegulacije_Enum.UkljIskljPlusAutoGasenje;
            int ukljPriguseno = (int)NacinRadaRegulacije_Collection.NacinRadaRegulacije_Enum.UkljPriguseno;



            // Detection Id 1 has rows only with manual control, for modes 1 and 2, while detection
            // Id 2 has rows for both control Ids. A combination with no row, such as detection 1
            // with control 2, makes the three-key Find return null.
            Add(new F_OC_Faktor(counter++, detekcijaBezId, kontrolaManualId, ukljIsklj, 1, true));            
            Add(new F_OC_Faktor(counter++, detekcijaBezId, kontrolaManualId, ukljIskljPlusAutoGasenje, 0.95));            
            Add(new F_OC_Faktor(counter++, detekcijaSaDetekcijom, kontrolaAutoId, ukljPriguseno, 0.95));            
            Add(new F_OC_Faktor(counter++, detekcijaSaDetekcijom, kontrolaAutoId, ukljIsklj, 0.9));            
            Add(new F_OC_Faktor(counter++, detekcijaSaDetekcijom, kontrolaManualId, ukljPriguseno, 0.9));            
            Add(new F_OC_Faktor(counter++, detekcijaSaDetekcijom, kontrolaManualId, ukljIsklj, 0.8));






        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new F_OC_Faktor this[int index]
        {
            get { return (base[index] as F_OC_Faktor); }
        }

        public F_OC_Faktor Find(int Id)
        {
            foreach (F_OC_Faktor item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans in insertion order and returns the first row that matches all three keys. For
        /// example, Find(2, 1, 3) reaches the fifth row with factor 0.9, while Find(1, 2, 1) finds
        /// nothing and returns null.
        /// </summary>
        public F_OC_Faktor Find(int detekcija, int regulacija, int nacinRegulacije)
        {
            foreach (F_OC_Faktor item in this)
            {
                if (item.Detekcija == detekcija
                    && item.Regulacija == regulacija
                    && item.NacinRegulacije == nacinRegulacije)
                {
                    return item;
                }
            }
            return null;
        }

    

        public F_OC_Faktor GetDefault()
        {
            foreach (F_OC_Faktor item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Repeats F_D_S_Faktor_Collection.F_D_S_Enum member for member, with values 1 to 3.
        /// </summary>
        public enum F_D_S_Enum
        {
            _300_lx = 1,
            _500_lx = 2,
            _750_lx = 3
        }


    }
}
