/*
 * Keeps four fixed option records in one shared collection created on first access. They can be
 * found by Id, by label or by default flag. The enum starts at 1 and counts up implicitly, so
 * Hibridni is 4, which is the Id of the "Hibridni" record and what Find(4) returns.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class TipOvlazivaca_Collection:Collection
    {
        public enum TipOvlazivaca
        {
            KontaktniISKapanjem =1,
            RotacijskiSRasprsivanjem,
            Visokotlacni,
            Hibridni
        };

        private static TipOvlazivaca_Collection _instance;

        private TipOvlazivaca_Collection()
        {
            ChildObject = this;

			// Record 1 carries the only true default flag.
			Add(new TipOvlazivaca_Record(1, "Kontaktni i s kapanjem", true));
			Add(new TipOvlazivaca_Record(2, "Rotacijski s raspršivanjem", false));
            Add(new TipOvlazivaca_Record(3, "Visokotlačni", false));
            Add(new TipOvlazivaca_Record(4, "Hibridni", false));
        }

        public static TipOvlazivaca_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new TipOvlazivaca_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            // Resetting the instance makes the next access rebuild the four records.
            Instance = null;
        }

        /// <summary>
        /// This overload adds no record; the list is filled only by the constructor.
        /// </summary>
        public override void Add()
        {
            //Ništa
        }

        public TipOvlazivaca_Record this[int index]
        {
            get { return List[index] as TipOvlazivaca_Record; }
        }

        public TipOvlazivaca_Record Find(int Id)
        {
            foreach (TipOvlazivaca_Record c in this)
                if (c.Id == Id)
                    return c;
            return null;
        }

        /// <summary>
        /// Returns the first record whose label equals the given text, or null when none does.
        /// </summary>
        public TipOvlazivaca_Record Find(string tempTipOvlazivaca)
        {
			foreach (TipOvlazivaca_Record c in this)
				if (c.TipOvlazivaca == tempTipOvlazivaca)
					return c;
			return null;
        }

        /// <summary>
        /// Returns the first default-flagged record, Id 1 with the data above, or null if none is
        /// flagged.
        /// </summary>
        public TipOvlazivaca_Record GetDefault()
        {
            foreach (TipOvlazivaca_Record c in this)
                if (c.Default == true)
                    return c;
            return null;
        }
    }
}
