/*
 * Keeps two fixed option records, built in code rather than read from the database, in one shared
 * collection created on first access. They can be looked up by Id, by label or by default flag.
 * The enum values 1 and 2 equal the record Ids, so passing
 * (int)OpcijePrigusivaca.SDodatnimPrigusivacem to Find(int) returns the record with Id 2.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class OpcijePrigusivacaKondenzatora_Collection : Collection
    {
		public enum OpcijePrigusivaca
        {
            BezDodatnogPrigusivaca = 1,
            SDodatnimPrigusivacem
        };

        private static OpcijePrigusivacaKondenzatora_Collection _instance;

        private OpcijePrigusivacaKondenzatora_Collection()
        {
            ChildObject = this;

			// Record 1 is the only one flagged as default, so GetDefault returns it.
			Add(new OpcijePrigusivacaKondenzatora_Record(1, "Bez dodatnog prigušivača", true));
			Add(new OpcijePrigusivacaKondenzatora_Record(2, "S dodatnim prigušivačem (radijalni ventilator)",false));
		}

        public static OpcijePrigusivacaKondenzatora_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new OpcijePrigusivacaKondenzatora_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            // After the reference is reset, the next Instance read rebuilds both records.
            Instance = null;
        }

        /// <summary>
        /// This overload adds no record; the constructor is the only place these records are
        /// created.
        /// </summary>
        public override void Add()
        {
            //Ništa
        }

        public OpcijePrigusivacaKondenzatora_Record this[int index]
        {
            get { return List[index] as OpcijePrigusivacaKondenzatora_Record; }
        }

        public OpcijePrigusivacaKondenzatora_Record Find(int Id)
        {
            foreach (OpcijePrigusivacaKondenzatora_Record c in this)
                if (c.Id == Id)
                    return c;
            return null;
        }

        /// <summary>
        /// Returns the first record whose label equals the given text. A label that matches neither
        /// record yields null.
        /// </summary>
        public OpcijePrigusivacaKondenzatora_Record Find(string tempOpcijePrigusivaca)
        {
			foreach (OpcijePrigusivacaKondenzatora_Record c in this)
				if (c.OpcijePrigusivaca == tempOpcijePrigusivaca)
					return c;
			return null;
        }

        /// <summary>
        /// Returns the first record whose Default is true, or null if none is flagged.
        /// </summary>
        public OpcijePrigusivacaKondenzatora_Record GetDefault()
        {
            foreach (OpcijePrigusivacaKondenzatora_Record c in this)
                if (c.Default == true)
                    return c;
            return null;
        }
    }
}
