/*
 * Keeps two fixed option records in one shared collection created on first access. They can be
 * found by Id, by label or by default flag. The enum starts at 1, so SuhiHladnjak is implicitly 2,
 * matching the Id of the "Suhi hladnjak" record returned by Find(2).
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class VrstaKondenzatora_Collection:Collection
    {
        public enum VrstaKondenzatora
        {
			RashladniToranjIEvaporativniKondenzator = 1,
            SuhiHladnjak
        };

        private static VrstaKondenzatora_Collection _instance;

        private VrstaKondenzatora_Collection()
        {
            ChildObject = this;

            // Record 1 is the default, so GetDefault returns it. A label lookup must use its full
            // text, including the parenthesised part.
            Add(new VrstaKondenzatora_Record(1, "Rashladni toranj i evaporativni kondenzator (uključujući pumpe raspršivača vode)", true));
            Add(new VrstaKondenzatora_Record(2, "Suhi hladnjak",  false));
        }

        public static VrstaKondenzatora_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new VrstaKondenzatora_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            // Resetting the instance makes the next access build both records again.
            Instance = null;
        }

        /// <summary>
        /// This overload adds no record; the two records come only from the constructor.
        /// </summary>
        public override void Add()
        {
            //Ništa
        }

        public VrstaKondenzatora_Record this[int index]
        {
            get { return List[index] as VrstaKondenzatora_Record; }
        }

        public VrstaKondenzatora_Record Find(int Id)
        {
            foreach (VrstaKondenzatora_Record c in this)
                if (c.Id == Id)
                    return c;
            return null;
        }

        /// <summary>
        /// Returns the first record whose label equals the given text, or null when there is no
        /// match.
        /// </summary>
        public VrstaKondenzatora_Record Find(string tempVrstaKondenzatora)
        {
            foreach (VrstaKondenzatora_Record c in this)
                if (c.VrstaKondenzatora == tempVrstaKondenzatora)
                    return c;
            return null;
        }

        /// <summary>
        /// Returns the first default-flagged record, or null if none is flagged.
        /// </summary>
        public VrstaKondenzatora_Record GetDefault()
        {
            foreach (VrstaKondenzatora_Record c in this)
                if (c.Default == true)
                    return c;
            return null;
        }
    }
}
