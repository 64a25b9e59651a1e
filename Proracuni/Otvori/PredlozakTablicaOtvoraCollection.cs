/*
 * Loads every row of the PredlozakTablicaOtvora table in ascending Id order into one shared
 * collection the first time Instance is read, wrapping each row in a PredlozakTablicaOtvora.
 * Callers reach entries through the typed indexer or through Find, which matches on a pair of IDs.
 * Dispose empties the list and drops the shared instance, so the next Instance read queries the
 * database again.
 */
using System.Collections.Generic;
using Basics;
using DataBase;

namespace Proracuni
{
    namespace Otvori
    {
        public class PredlozakTablicaOtvoraCollection : Collection
        {
            /// <summary>
            /// Null until the first Instance read, and null again after Dispose.
            /// </summary>
            static PredlozakTablicaOtvoraCollection instance;

            private PredlozakTablicaOtvoraCollection()
            {
                this.ChildObject = this;

                // Because of the ascending Id order, list positions follow Id order for the loaded
                // rows.
                System.Data.Common.DbDataReader dataReader = ManageDB.GetDataReader("SELECT * FROM PredlozakTablicaOtvora ORDER by Id asc");
                while (dataReader.Read())
                {
                    PredlozakTablicaOtvora pred = new PredlozakTablicaOtvora(dataReader);
                    Add(pred);
                }
                dataReader.Close();
            }

            public static PredlozakTablicaOtvoraCollection Instance
            {
                get
                {
                    if (instance == null)
                        instance = new PredlozakTablicaOtvoraCollection();

                    return PredlozakTablicaOtvoraCollection.instance;
                }
                private set
                {
                    PredlozakTablicaOtvoraCollection.instance = value;
                }
            }

            public override void Dispose()
            {
                this.List.Clear();
                Instance = null;
            }

            public override void Add()
            {
                // Only constructs a new PredlozakTablicaOtvora; this method does not put it into
                // the list.
                new PredlozakTablicaOtvora();
            }

            public override void Remove(object gd)
            {
                base.Remove(gd);
            }

            public PredlozakTablicaOtvora this[int index]
            {
                get
                {
                    // Gives null when the element at index is not a PredlozakTablicaOtvora.
                    return base[index] as PredlozakTablicaOtvora;
                }
            }

            /// <summary>
            /// Linear scan that returns the first entry matching both IDs, or null if none matches;
            /// when loaded rows share both IDs, the one with the lowest Id is returned.
            /// </summary>
            public PredlozakTablicaOtvora Find(int ID_PredlozakOkvira, int ID_PredlozakVrstaOstakljenja)
            {
                foreach (PredlozakTablicaOtvora pred in this)
                {
                    if ( pred.ID_PredlozakVrstaOstakljenja == ID_PredlozakVrstaOstakljenja
                        && pred.ID_PredlozakOkvira == ID_PredlozakOkvira)
                        return pred;
                }
                return null;
            }
        }
    }
}
