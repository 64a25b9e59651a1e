/*
 * Keeps six fixed option records, built in code, in one shared collection created on first access.
 * Callers can look them up by Id, by label text or by default flag. Each NacinRegulacije value is
 * set explicitly to the Id of the matching record. For example,
 * (int)NacinRegulacije.KontrolaBrzineVrtnje is 5, and Find(5) returns the record labelled
 * "kontrola brzine vrtnje".
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class RegulacijaVodenihOvlazivaca_Collection:Collection
    {
        /// <summary>
        /// The explicit numbers, unlike the implicit ones in the other enums, tie each member
        /// directly to a record Id.
        /// </summary>
        public enum NacinRegulacije
        {
            NekontroliraniRegulacijaSVentilom = 1,
            Nekontrolirani=2,
            RegulacijaSventilom=3,
            UkljIliIskljProporcionalno=4,
            KontrolaBrzineVrtnje=5,
            UkljiliIsklj=6
        };

        private static RegulacijaVodenihOvlazivaca_Collection _instance;

        private RegulacijaVodenihOvlazivaca_Collection()
        {
            ChildObject = this;

			// Only record 1 is flagged as default, so GetDefault returns it.
			Add(new RegulacijaVodenihOvlazivaca_Record(1, "nekontrolirani, regulacija s ventilom", true));
			Add(new RegulacijaVodenihOvlazivaca_Record(2, "nekontrolirani", false));
            Add(new RegulacijaVodenihOvlazivaca_Record(3, "regulacija s ventilom", false));
            Add(new RegulacijaVodenihOvlazivaca_Record(4, "uklj./isklj. (proporcionalno)", false));
            Add(new RegulacijaVodenihOvlazivaca_Record(5, "kontrola brzine vrtnje", false));
            Add(new RegulacijaVodenihOvlazivaca_Record(6, "uklj./isklj.", false));
        }

        public static RegulacijaVodenihOvlazivaca_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new RegulacijaVodenihOvlazivaca_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            // The next Instance read builds all six records again.
            Instance = null;
        }

        /// <summary>
        /// This overload adds no record; the six records come only from the constructor.
        /// </summary>
        public override void Add()
        {
            //Ništa
        }

        public RegulacijaVodenihOvlazivaca_Record this[int index]
        {
            get { return List[index] as RegulacijaVodenihOvlazivaca_Record; }
        }

        public RegulacijaVodenihOvlazivaca_Record Find(int Id)
        {
            foreach (RegulacijaVodenihOvlazivaca_Record c in this)
                if (c.Id == Id)
                    return c;
            return null;
        }

        /// <summary>
        /// Compares the given text with each record's label and returns the first match, or null
        /// when nothing matches.
        /// </summary>
        public RegulacijaVodenihOvlazivaca_Record Find(string tempRegulacija)
        {
			foreach (RegulacijaVodenihOvlazivaca_Record c in this)
				if (c.NacinRegulacije == tempRegulacija)
					return c;
			return null;
        }

        /// <summary>
        /// Returns the first record flagged as default, or null if none is.
        /// </summary>
        public RegulacijaVodenihOvlazivaca_Record GetDefault()
        {
            foreach (RegulacijaVodenihOvlazivaca_Record c in this)
                if (c.Default == true)
                    return c;
            return null;
        }
    }
}
