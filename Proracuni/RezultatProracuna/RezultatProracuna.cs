using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.NSCertifikat;
using Proracuni.PotrebnaEnergija;
using Proracuni.TransmisijskiGubici;
using Proracuni.Zone;

namespace Proracuni.RezultatProracuna
{
    /// <summary>
    /// The calculation result of one zone, one row of RezultatiProracuna: the annual energy need
    /// for heating and cooling, the useful area and the specific transmission loss H'tr,adj, with
    /// the largest values the technical regulation allows the zone's building type. A maximum the
    /// regulation sets no value for is -1, which the certificate shows as empty.
    /// </summary>
    public class RezultatProracuna : Logika, IDatabaseObject
    {
        private int _id;
        private Zona _zona;
        private float _qh;
        private float _qc;
        private float _ak;
        private float _htr_crtano;
        private float _qh_dvocrtanoMax = -1;
        private float _qCnd_crtanoMax = -1;
        private float _e_del_max = -1;
        private float _e_prim_max = -1;

        public RezultatProracuna(Zona zona)
        {
            CorrespondingTable = "RezultatiProracuna";
            _zona = zona;
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();
        }

        public RezultatProracuna(DbDataReader dr)
        {
            CorrespondingTable = "RezultatiProracuna";
            Logika.InitializeObject(this, dr);
        }

        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        }

        public override string ObjectName
        {
            get { return "Rezultat proračuna"; }
        }

        [PrimaryKey(true, "RezultatiProracuna")]
        [AutoIncrement(true)]
        [DataBase(true)]
        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        [Browsable(false)]
        public Zona Zona
        {
            get { return _zona; }
        }

        [Browsable(false)]
        [DataBase(true)]
        [ForeignKey("Zone", typeof(Zona))]
        public int IdZone
        {
            get { return (Zona != null) ? Zona.Id : 0; }
            set { _zona = ZonaCollection.Instance.Find(value); }
        }

        [Browsable(false)]
        public PrimarnaEnergija PrimarnaEnergija
        {
            get { return PrimarnaEnergijaCollection.Instance.GetObjectByRezultatProracuna(this); }
        }

        [Browsable(false)]
        public bool ProracunOmogucen
        {
            get { return Zona != null && ProracunManager.Instance.ProracunRezultatProracuna.PotrebnoRacunatiProracun; }
        }

        /// <summary>Annual energy need for heating, Q H,nd [kWh/a].</summary>
        [Browsable(false)]
        public float Qh { get { return _qh; } }

        /// <summary>Annual energy need for cooling, Q C,nd [kWh/a].</summary>
        [Browsable(false)]
        public float Qc { get { return _qc; } }

        /// <summary>Useful floor area of the zone, A k [m2].</summary>
        [Browsable(false)]
        public float Ak { get { return _ak; } }

        /// <summary>Transmission heat transfer coefficient per envelope area, H'tr,adj [W/(m2K)].</summary>
        [Browsable(false)]
        public float Htr_crtano { get { return _htr_crtano; } }

        [Browsable(false)]
        public float Qh_dvocrtanoMax { get { return _qh_dvocrtanoMax; } }

        [Browsable(false)]
        public float QCnd_crtanoMax { get { return _qCnd_crtanoMax; } }

        [Browsable(false)]
        public float E_del_max { get { return _e_del_max; } }

        [Browsable(false)]
        public float E_prim_max { get { return _e_prim_max; } }

        [Browsable(false)]
        public string StrE_prim_max
        {
            get { return (E_prim_max != -1) ? String.Format("{0:0.00}", E_prim_max) : ""; }
        }

        /// <summary>
        /// Reads the zone's energy need and transmission loss, then the limits for its building
        /// type, f0 and climate (continental where the coldest month's mean is at most 3 °C).
        /// </summary>
        public void AzurirajProracun()
        {
            PotrebnaEnergija.PotrebnaEnergija pe = PotrebnaEnergijaCollection.Instance.GetObjectByZone(Zona);
            _qh = (float)pe.SatniProracun.Q_H_nd_a;
            _qc = (float)pe.SatniProracun.Q_C_nd_a;
            _ak = Zona.PlostinaKorisnePovrsine;

            TransmisijskiGubitak tg = TransmisijskiGubitakCollection.Instance.GetObjectByZone(Zona);
            _htr_crtano = (Zona.OplosjeGrijanogProstora > 0) ? tg.H_tr / Zona.OplosjeGrijanogProstora : 0;

            VrstaZgrade vrsta = null;
            foreach (ECertifikat c in ECertifikat_Collection.Instance)
            {
                if (c.Zona == Zona)
                {
                    vrsta = c.VrstaZgrade;
                }
            }
            bool kontinentalna = Zona.Te <= 3.0;
            _qh_dvocrtanoMax = DopustenaQhnd(vrsta, Zona.FaktorOblikaZgrade, kontinentalna);
            _e_prim_max = DopustenaEprim(vrsta, kontinentalna);
            OnPropertyValueChanged();
        }

        /// <summary>
        /// Largest allowed Q''H,nd [kWh/(m2a)] of a residential building: constant up to f0 = 0,20
        /// and from f0 = 1,05 on, linear in f0 between.
        /// </summary>
        public static float DopustenaQhnd(VrstaZgrade vrsta, float f0, bool kontinentalna)
        {
            if (vrsta == null || !(vrsta.Stambena || vrsta.Obiteljska))
            {
                return -1;
            }
            float a = kontinentalna ? 32.39f : 19.86f;
            float b = kontinentalna ? 40.57f : 24.89f;
            return a + b * Math.Min(Math.Max(f0, 0.20f), 1.05f);
        }

        /// <summary>
        /// Largest allowed annual primary energy E prim [kWh/(m2a)] by building type (ids 1 to 8 of
        /// VrstaZgrade_Collection), continental and coastal.
        /// </summary>
        public static float DopustenaEprim(VrstaZgrade vrsta, bool kontinentalna)
        {
            float[] kont = { 80, 115, 35, 55, 250, 90, 210, 170 };
            float[] prim = { 50, 70, 25, 55, 250, 70, 150, 150 };
            if (vrsta == null || vrsta.Id < 1 || vrsta.Id > kont.Length)
            {
                return -1;
            }
            return kontinentalna ? kont[vrsta.Id - 1] : prim[vrsta.Id - 1];
        }
    }
}
