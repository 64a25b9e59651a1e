/*
 * Loads every row of the V3_TermotehnickiCertifikati view into one lazily built list of
 * TermotehnickiCertifikat objects and offers lookup and removal on it. The first read of Instance
 * runs the private constructor, which queries the database once; later reads return the same list
 * without querying again. Dispose empties the list and clears Instance, so the next read of
 * Instance queries the view afresh.
 */
using System.Collections.Generic;
using DataBase;

namespace Proracuni.Certifikat
{
    internal class TermotehnickiCertifikat_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static TermotehnickiCertifikat_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TermotehnickiCertifikat_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static TermotehnickiCertifikat_Collection _instance;
        //end-STATIC

        #endregion

        private TermotehnickiCertifikat_Collection()
        {
            base.ChildObject = this;

            // Each row is handed to the TermotehnickiCertifikat constructor while the reader sits
            // on it, and the reader is closed only after the last row.
            var rdr = ManageDB.GetDataReader("SELECT * FROM V3_TermotehnickiCertifikati");
            while (rdr.Read())
            {
                TermotehnickiCertifikat temp = null;
                temp = new TermotehnickiCertifikat(rdr);

                Add(temp);
            }
            rdr.Close();

            SubscribeEvents();
        }

        public override void Dispose()
        {
            List.Clear();
            UnsubscribeEvents();
            Instance = null;
        }

        private void SubscribeEvents()
        {


        }

        private void UnsubscribeEvents()
        {


        }



        public override void Add()
        {



        }

        public new TermotehnickiCertifikat this[int index]
        {
            get { return (base[index] as TermotehnickiCertifikat); }
        }



        /// <summary>
        /// Linear scan in list order that returns the first certificate with the given Id, or null
        /// when none matches.
        /// </summary>
        public TermotehnickiCertifikat Find(int Id)
        {
            foreach (TermotehnickiCertifikat item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        public void RemoveCertifikat(TermotehnickiCertifikat certifikat)
        {

            Remove(certifikat);
        }
    }

}
