using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using Proracuni;

namespace Proracuni.Otvori
{
    /// <summary>
    /// Klasa za manipulaciju Ug Glazing Collectionom
    /// </summary>
    public class UgGlazingCollection : Collection
    {
        /// <summary>
        /// Single shared instance, loaded from UgGlazing on first access to Instance.
        /// </summary>
        private static UgGlazingCollection instance = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        private UgGlazingCollection()
        {
            base.ChildObject = this;

            // Popunjava kolekciju iz baze podataka
            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM UgGlazing");
            while (reader.Read())
            {
                UgGlazing ug = new UgGlazing(reader);
                Add(ug);
            }
            reader.Close();
        }
        /// <summary>
        /// Instanca klase; klasa je singleton
        /// </summary>
        public static UgGlazingCollection Instance
        {

            get
            {
                if (instance == null)
                {
                    instance = new UgGlazingCollection();

                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }


        /// <summary>
        /// Oslobađa memorijski prostor
        /// </summary>
        public override void Dispose()
        {

            // Only the instance is reset and the list is not cleared; the next Instance access
            // builds a new collection and reads the table again.
            Instance = null;
            GC.Collect();

        }

        /// <summary>
        /// Dodaje novi element u kolekciju
        /// </summary>
        public override void Add()
        {

            new UgGlazing();
        }

        /// <summary>
        /// Uklanja element iz kolekcije
        /// </summary>
        /// <param name="gd"> element koji je potrebno ukloniti </param>
        public override void Remove(object gd)
        {

            base.Remove(gd);
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new UgGlazing this[int index]
        {
            get { return base[index] as UgGlazing; }
        }

        /// <summary>
        /// Metoda vrati dostupne Epsilone.
        /// </summary>
        public List<float> GetEpsilons()
        {
            List<float> epsilons = new List<float>();

            // Iterates the shared instance rather than this. Only rows with build-up 4-6-4 are
            // taken, one value per row in table order, so emissivities repeated across such rows
            // appear more than once.
            foreach (UgGlazing ugg in UgGlazingCollection.Instance)
            {

                if (ugg.Debljine == "4-6-4")
                {
                    epsilons.Add(ugg.Epsilon);
                }
            }

            return epsilons;
        }

        /// <summary>
        /// Returns the Ug value of the row matching glazing, emissivity and build-up, chosen by gas
        /// fill; -1 means no match or an unknown gas.
        /// </summary>
        public float GetUg(PojedinacnaProzirnaPovrsina ppp)
        {

            float epsilon = ppp.Epsilon;
            // Emissivity is clamped before lookup: above 0.4 it is treated as 0.89, and below 0.05
            // it is raised to 0.05. For example, 0.6 becomes 0.89, 0.02 becomes 0.05, and 0.1 is
            // kept.
            if (epsilon > 0.4f)
            {
                epsilon = 0.89f;
            }
            if (epsilon < 0.05f)
            {
                epsilon = 0.05f;
            }

            foreach (UgGlazing ugg in Instance)
            {

                // Emissivity is compared by exact float equality, so a value not stored in the
                // table finds no row.
                if
                    (
                        ugg.Glazing == ppp.Ostakljenje &&
                        ugg.Epsilon == epsilon &&
                        ugg.Debljine == ppp.GlazingDebljine
                    )
                {
                    // Gas names are compared case-sensitively; an unrecognised gas ends the search
                    // at the first matching row with -1.
                    if (ppp.strVrstaPlina == "Argon")
                    {
                        return ugg.UgArgon;
                    }
                    if (ppp.strVrstaPlina == "Kripton")
                    {
                        return ugg.UgKripton;
                    }
                    if (ppp.strVrstaPlina == "SF6")
                    {
                        return ugg.UgSF6;
                    }
                    if (ppp.strVrstaPlina == "Zrak")
                    {
                        return ugg.UgZrak;
                    }
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        /// <param name="PrimaryKeyValue"> Vrijednost primarnog ključa objekta koji se traži </param>
        public new UgGlazing Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as UgGlazing;
        }

        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        /// <param name="ColumnName"> Naziv stupca baze podataka </param>
        /// <param name="ColumnValue"> Vrijednost u odabranom stupcu </param>
        public new UgGlazing Find(string ColumnName, object ColumnValue)
        {

            return base.Find(ColumnName, ColumnValue) as UgGlazing;
        }


        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        /// <param name="ColumnNames"> Nazivi stupaca baze podataka - polje </param>
        /// <param name="ColumnValues"> Vrijednosti u odabranim stupcima - polje </param>
        public new UgGlazing Find(string[] ColumnNames, object[] ColumnValues)
        {

            return base.Find(ColumnNames, ColumnValues) as UgGlazing;
        }

        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        public UgGlazing Find(Int32 Id)
        {
            foreach (UgGlazing ugg in this)
            {
                if (ugg.Id == Id)
                {
                    return ugg;
                }
            }
            return null;
        }
    }
}
