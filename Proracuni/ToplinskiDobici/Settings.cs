/*
 * Two singleton collections load whole database tables into memory on first use: one holds factor
 * rows keyed by month, orientation and climate zone, the other absorption coefficients. Each
 * private constructor reads every row, wraps it in a child object and adds it to the list. Dispose
 * empties the list and clears the shared instance, so the next Instance read builds a new
 * collection and queries the table again. Lookups scan the list linearly and return the first
 * match or null.
 */
using System.Collections.Generic;
using DataBase.Shared;
using System.Data.Common;
using System.Windows.Forms;
using Basics;

namespace Proracuni.ToplinskiDobici
{
    public class GradoviFkoeficijentCollection : Basics.Collection
    {
        /// <summary>
        /// Stays null until the first Instance read, and becomes null again after Dispose.
        /// </summary>
        static GradoviFkoeficijentCollection instance = null;

        GradoviFkoeficijentCollection()
        {
            ChildObject = this;

            // Rows are added in the order the reader returns them, and that order decides which
            // row Find returns when several match.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM GradoviFkoeficijent");

            while (dr.Read())
            {
                GradoviFkoeficijent child = new GradoviFkoeficijent(dr);
                Add(child);
            }

            dr.Close();
        }

        public static GradoviFkoeficijentCollection Instance
        {
            get
            {
                // The table is queried here on first access rather than when the class loads.
                if (instance == null)
                {
                    instance = new GradoviFkoeficijentCollection();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();

            // This goes through the private setter, so the next Instance read runs the constructor
            // and reloads the table.
            Instance = null;
        }

        public override void Add()
        {
            Add(new GradoviFkoeficijent());
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public new GradoviFkoeficijent this[int index]
        {
            get
            {
                // The as cast gives null when the element at this index is not a
                // GradoviFkoeficijent.
                return base[index] as GradoviFkoeficijent;
            }
        }

        /// <summary>
        /// A row matches when its IdMjesec equals the month's Id, its Strana equals the
        /// orientation's NazivEngShort, and the flag for the requested zone is set. Any zone other
        /// than Primorska or Kontinentalna never matches, so null is returned. For example, asking
        /// for Primorska skips a row whose month and side match but whose ChkPrimorska is false,
        /// even if ChkKontinentalna is true.
        /// </summary>
        public GradoviFkoeficijent Find(ReferentnaKlimatskaZona referentnaZona, KlimatskiPodaci.Mjesec mjesec, Orijentacija orijentacija)
        {
            GradoviFkoeficijent ret = null;

            foreach (GradoviFkoeficijent g in this)
            {
                if (g.IdMjesec == mjesec.Id)
                {
                    if (g.Strana == orijentacija.NazivEngShort)
                    {
                        if ((referentnaZona == ReferentnaKlimatskaZona.Primorska && g.ChkPrimorska) || (referentnaZona == ReferentnaKlimatskaZona.Kontinentalna && g.ChkKontinentalna))
                        {
                            ret = g;
                            break;
                        }
                    }
                }
            }

            return ret;
        }
    }

    public class KoeficijentApsorpcijeCollection : Basics.Collection
    {
        static KoeficijentApsorpcijeCollection instance = null;

        KoeficijentApsorpcijeCollection()
        {
            ChildObject = this;

            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM KoeficijentiApsorpcije");

            while (dr.Read())
            {
                KoeficijentApsorpcije child = new KoeficijentApsorpcije(dr);
                Add(child);
            }

            dr.Close();
        }

        public static KoeficijentApsorpcijeCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KoeficijentApsorpcijeCollection();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();

            Instance = null;
        }

        public override void Add()
        {
            Add(new KoeficijentApsorpcije());
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public new KoeficijentApsorpcije this[int index]
        {
            get
            {
                return base[index] as KoeficijentApsorpcije;
            }
        }

        /// <summary>
        /// These wrappers only cast the base lookup result, giving null when it is not a
        /// KoeficijentApsorpcije.
        /// </summary>
        public new KoeficijentApsorpcije Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KoeficijentApsorpcije;
        }

        public new KoeficijentApsorpcije Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KoeficijentApsorpcije;
        }

        public new KoeficijentApsorpcije Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KoeficijentApsorpcije;
        }

        /// <summary>
        /// An int argument binds to this overload rather than Find(object), so it scans on the Id
        /// property instead of the base primary-key lookup.
        /// </summary>
        public KoeficijentApsorpcije Find(int Id)
        {
            foreach (KoeficijentApsorpcije kap in this)
            {
                if (kap.Id == Id)
                {
                    return kap;
                }
            }

            return null;
        }
    }
}
