/*
 * Keeps one process-wide, lazily loaded list of thermal-bridge correction rows from the
 * KorekcijeToplinskihMostova table and offers typed lookups over it. The first read of Instance
 * builds the list by turning each reader row into a KorekcijaToplinskihMostova. Dispose empties
 * the list and clears the static reference, so the next read of Instance loads the table again.
 * Each of the Get methods scans in load order and returns the first entry whose flag is set, or
 * null if none has it.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Basics;
using DataBase;
using Proracuni;
using System.Data.Common;


namespace Proracuni.Zone
{
    public class KorekcijaToplinskihMostovaCollection: Collection
    {
        /// <summary>
        /// Backing field for Instance; it is null until the first read and again after Dispose.
        /// </summary>
        static KorekcijaToplinskihMostovaCollection instance;
        /// <summary>
        /// Private, so Instance is the only way to obtain a collection; ChildObject is pointed at
        /// the collection itself.
        /// </summary>
        private KorekcijaToplinskihMostovaCollection()
        {
            ChildObject = this;
        }
        public static KorekcijaToplinskihMostovaCollection Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new KorekcijaToplinskihMostovaCollection();
                    // Every row becomes an entry, in the order the reader returns the rows; an
                    // empty table leaves an empty but non-null collection.
                    DbDataReader dr = ManageDB.GetDataReader(@"SELECT * FROM KorekcijeToplinskihMostova");
                    while (dr.Read())
                    {
                        KorekcijaToplinskihMostova Korekcija = new KorekcijaToplinskihMostova(dr);
                        instance.Add(Korekcija);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// After this, the next read of Instance rebuilds the list from the database, so rows
        /// changed in the table since the last load become visible.
        /// </summary>
        public override void Dispose()
        {
            // clear collection
            this.List.Clear();

            // reset static object
            Instance = null;
        }

        /// <summary>
        /// Nothing is added here; the collection receives the new object only if its constructor
        /// adds it.
        /// </summary>
        public override void Add()
        {
            new KorekcijaToplinskihMostova();
        }

        /// <summary>
        /// Cast with as, so an element of another type yields null rather than an exception.
        /// </summary>
        public KorekcijaToplinskihMostova this[int index]
        {
            get { return base[index] as KorekcijaToplinskihMostova; }
        }

        public KorekcijaToplinskihMostova Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KorekcijaToplinskihMostova;
        }

        public KorekcijaToplinskihMostova Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KorekcijaToplinskihMostova;
        }

        public KorekcijaToplinskihMostova Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KorekcijaToplinskihMostova;
        }
        /// <summary>
        /// Linear scan by Id that returns null when no entry matches. A call such as Find(5) binds
        /// to this overload rather than Find(object), because int is the closer match.
        /// </summary>
        public KorekcijaToplinskihMostova Find(int Id)
        {
            foreach (KorekcijaToplinskihMostova Korekcija in this)
            {
                if (Korekcija.Id == Id)
                    return Korekcija;
            }

            return null;
        }
        /// <summary>
        /// Reads the static field directly; a collection is only reachable through Instance, so the
        /// field is loaded by the time this runs. Returns the first entry with a non-zero Default
        /// flag, or null.
        /// </summary>
        public KorekcijaToplinskihMostova GetDefaultKorekcijaToplinskihMostova()
        {
            KorekcijaToplinskihMostova Korekcija = null;
            foreach (KorekcijaToplinskihMostova kch in instance)
            {
                if (kch.ChkDefault)
                {
                    Korekcija = kch;
                    break;
                }
            }
            return Korekcija;
        }
        /// <summary>
        /// Goes through Instance, so it reloads the table if the list was disposed; the first entry
        /// with ChkProracun set wins.
        /// </summary>
        public KorekcijaToplinskihMostova GetKorekcijaProracun()
        {
            KorekcijaToplinskihMostova kch = null;
            foreach (KorekcijaToplinskihMostova korekcija in Instance)
            {
                if (korekcija.ChkProracun)
                {
                    kch = korekcija;
                    break;
                }
            }
            return kch;
        }
        /// <summary>
        /// Same first-match scan as GetKorekcijaProracun, keyed on ChkNijeUNormi.
        /// </summary>
        public KorekcijaToplinskihMostova GetKorekcijaNijeUNormi()
        {
            KorekcijaToplinskihMostova kch = null;
            foreach (KorekcijaToplinskihMostova korekcija in Instance)
            {
                if (korekcija.ChkNijeUNormi)
                {
                    kch = korekcija;
                    break;
                }
            }
            return kch;
        }
        /// <summary>
        /// Same first-match scan, keyed on ChkUNormi.
        /// </summary>
        public KorekcijaToplinskihMostova GetKorekcijaUNormi()
        {
            KorekcijaToplinskihMostova kch = null;
            foreach (KorekcijaToplinskihMostova korekcija in Instance)
            {
                if (korekcija.ChkUNormi)
                {
                    kch = korekcija;
                    break;
                }
            }
            return kch;
        }
        /// <summary>
        /// Same first-match scan, keyed on ChkNiskoenergetska.
        /// </summary>
        public KorekcijaToplinskihMostova GetKorekcijaNiskoenergetskaZgrada()
        {
            KorekcijaToplinskihMostova kch = null;
            foreach (KorekcijaToplinskihMostova korekcija in Instance)
            {
                if (korekcija.ChkNiskoenergetska)
                {
                    kch = korekcija;
                    break;
                }
            }
            return kch;
        }
        /// <summary>
        /// Same first-match scan, keyed on ChkPasivna.
        /// </summary>
        public KorekcijaToplinskihMostova GetKorekcijaPasivnaZgrada()
        {
            KorekcijaToplinskihMostova kch = null;
            foreach (KorekcijaToplinskihMostova korekcija in Instance)
            {
                if (korekcija.ChkPasivna)
                {
                    kch = korekcija;
                    break;
                }
            }
            return kch;
        }
    }
}
