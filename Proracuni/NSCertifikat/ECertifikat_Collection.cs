/*
 * Keeps one shared list of ECertifikat objects, loaded from V3_Certifikati, and keeps it in step
 * with ZonaCollection. When the list is built it subscribes to zone events, so every added zone
 * gets a certificate and every removed zone loses all of its certificates. If the table is empty,
 * the first read of Instance creates a certificate for the zone at index 0. GetAktivCertifikat
 * returns the certificate of the active zone and creates one when none exists.
 */
using System;
using Basics;
using Proracuni;
using Proracuni.Zone;
using System.Data.Common;
using DataBase;

namespace Proracuni.NSCertifikat
{
    public class ECertifikat_Collection : Collection
    {
        private static ECertifikat_Collection _instance;

        private ECertifikat_Collection()
        {
            this.ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_Certifikati");
            while (dr.Read())
            {
                ECertifikat c = null;
                c = new ECertifikat(dr);
                this.Add(c);
            }
            dr.Close();
            SubscribeEvents();
        }


        public static ECertifikat_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ECertifikat_Collection();
                    // At least one zone must exist in ZonaCollection here, or the read at index 0
                    // fails.
                    if (_instance.Count == 0)
                    {
                        ECertifikat c = new ECertifikat(ZonaCollection.Instance[0]);
                        _instance.Add(c);
                    }
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public override void Dispose()
        {
            this.List.Clear();
            UnsubscribeEvents();
            // Unsubscribing first stops the old list from reacting to zone events; the null then
            // makes the next read reload the table and subscribe again.
            Instance = null;
        }

        private void SubscribeEvents()
        {
            ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
            ZonaCollection.Instance.ObjectAdded += new EventHandler(ZonaCollection_ObjectAdded);
        }

        private void UnsubscribeEvents()
        {
            // Removing with a new delegate works because delegates are equal when their target and
            // method are equal.
            ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
            ZonaCollection.Instance.ObjectAdded -= new EventHandler(ZonaCollection_ObjectAdded);
        }

        /// <summary>
        /// Left empty, so the base parameterless add path creates nothing; certificates come from
        /// AddCertifikat.
        /// </summary>
        public override void Add()
        {
        }

        public ECertifikat this[int index]
        {
            get { return base[index] as ECertifikat; }
        }

        public ECertifikat Find(int Id)
        {
            foreach (ECertifikat c in this)
            {
                if (c.Id == Id)
                    return c;
            }
            return null;
        }

        public ECertifikat AddCertifikat(Zona zona)
        {
            ECertifikat c = new ECertifikat(zona);
            this.Add(c);
            return c;
        }

        public void RemoveCertifikat(ECertifikat certifikat)
        {
            this.Remove(certifikat);
        }

        public ECertifikat GetAktivCertifikat()
        {
            Zona zona = SharedGlobals.Instance.ActiveZona as Zona;
            ECertifikat cert = null;
            // The loop does not stop at a match, so if several certificates share the zone, the
            // last one in the list is returned.
            foreach (ECertifikat c in this)
            {
                if (c.Zona == zona)
                    cert = c;
            }
            if (cert == null)
                cert = AddCertifikat(zona);
            return cert;
        }
        
        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Zona zona = (e as CollectionEventArgs).o as Zona;
            // Walks backwards so that removing an item does not shift the items still to be
            // checked.
            for (int i = Count - 1; i >=0 ; i--)
            {
                if (this[i].Zona == zona)
                {
                    RemoveCertifikat(this[i]);
                }

            }
        }


        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            Zona zona = (e as CollectionEventArgs).o as Zona;
            AddCertifikat(zona);
        }
    }
}
