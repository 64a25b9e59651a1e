/*
 * Holds a lazily built singleton of six KoeficijentVrstaZgrade rows: three keyed by building age
 * and three by floor area, each carrying three numeric coefficients and two flags. Instance builds
 * the rows on first access. Dispose clears them and resets the static field. Unlike the other
 * lookups, GetDefault and GetObjectsBy both take a cijeviIzolirane flag and compare it with each
 * row's CijeviIzolirane, so callers see only the rows whose value matches the flag.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class KoeficijentVrstaZgradeCollection : Basics.Collection
    {
        private static KoeficijentVrstaZgradeCollection instance;
        private KoeficijentVrstaZgradeCollection()
        {
            this.ChildObject = this;
            // The rows split into two sets by their fifth argument: it is true for the three
            // age-based rows and false for the three area-based rows.
            Add(new KoeficijentVrstaZgrade(1, "Zgrada građena nakon 1995. godine", 0.2, 0.3, 0.3, true, true));
            Add(new KoeficijentVrstaZgrade(2, "Zgrada građena između 1980. i 1995. godine", 0.3, 0.4, 0.4, true, false));
            Add(new KoeficijentVrstaZgrade(3, "Zgrada građena prije 1980. godine", 0.4, 0.4, 0.4, true, false));
            Add(new KoeficijentVrstaZgrade(4, "Zgrada ima površinu etaže A ≤ 200 m2", 1, 1, 1, false, true));
            Add(new KoeficijentVrstaZgrade(5, "Zgrada ima površinu etaže 200 ≤ A ≤ 500 m2", 2, 2, 2, false, false));
            Add(new KoeficijentVrstaZgrade(6, "Zgrada ima površinu etaže A > 500 m2", 3, 3, 3, false, false));
        }
        public static KoeficijentVrstaZgradeCollection Instance
        {
            get
            {
                if (instance == null)
                    instance = new KoeficijentVrstaZgradeCollection();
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
            //this we are not using
        }


        public new KoeficijentVrstaZgrade this[int index]
        {
            get
            {
                return base[index] as KoeficijentVrstaZgrade;
            }
        }

        public new KoeficijentVrstaZgrade Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KoeficijentVrstaZgrade;
        }

        public new KoeficijentVrstaZgrade Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KoeficijentVrstaZgrade;
        }

        public new KoeficijentVrstaZgrade Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KoeficijentVrstaZgrade;
        }

        public KoeficijentVrstaZgrade Find(int Id)
        {
            foreach (KoeficijentVrstaZgrade item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// A row qualifies only when Default is true and CijeviIzolirane equals the argument. The
        /// first such row in insertion order wins, and null is returned when none match. Because
        /// the loop iterates the static field, the singleton must be live; after Dispose that field
        /// is null.
        /// </summary>
        public KoeficijentVrstaZgrade GetDefault(bool cijeviIzolirane)
        {
            KoeficijentVrstaZgrade record = null;
            foreach (KoeficijentVrstaZgrade K in instance)
            {
                if(K.Default == true && K.CijeviIzolirane == cijeviIzolirane)
                {
                    record = K;
                    break;
                }
            }

            return record;
        }

        /// <summary>
        /// Builds a new list on each call, keeping insertion order. When no row matches, an empty
        /// list is returned, never null.
        /// </summary>
        public List<KoeficijentVrstaZgrade> GetObjectsBy(bool cijeviIzolirane)
        {
            List<KoeficijentVrstaZgrade> lista = new List<KoeficijentVrstaZgrade>();
            foreach (KoeficijentVrstaZgrade K in this)
                if (K.CijeviIzolirane == cijeviIzolirane)
                    lista.Add(K);
            return lista;
        }
    }
}
