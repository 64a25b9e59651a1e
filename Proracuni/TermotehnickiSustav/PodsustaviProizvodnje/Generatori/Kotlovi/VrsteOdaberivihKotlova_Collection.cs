/*
 * Loads the catalogue of selectable boilers from V3_VrsteOdaberivihKotlova into a shared
 * collection that is built lazily. A record can point to a fixed primary energy carrier through
 * IdStvarniEnergent. StvarniEnergent resolves it on every read against
 * PrimarnaEnergijaEnergentCollection. GetDefault prefers a row flagged Default and otherwise falls
 * back to the first row loaded.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.RezultatProracuna;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// A boiler of the catalogue a user picks from (V3_VrsteOdaberivihKotlova). Its Id is the Kotao
    /// column of the C1..C6 and f_gnr,env tables; VrsteKotlova is their VrsteKotlova column.
    /// </summary>
    public class VrsteOdaberivihKotlova_Record : Logika
    {
        public VrsteOdaberivihKotlova_Record(DbDataReader dr)
        {
            InitializeObject(this, dr);
        }

        public override string ObjectName { get { return "Vrsta kotla"; } }

        [DataBase(true), PrimaryKey(true)]
        public int Id { get; set; }

        [DataBase(true)]
        public string Naziv { get; set; }

        [DataBase(true)]
        public int VrsteKotlova { get; set; }

        /// <summary>
        /// Energy carrier the boiler really burns when it is fixed by its kind; 0 when the user
        /// chooses it.
        /// </summary>
        [DataBase(true)]
        public int IdStvarniEnergent { get; set; }

        [DataBase(true)]
        public bool Default { get; set; }

        public PrimarnaEnergijaEnergent StvarniEnergent
        {
            // An Id of 0 or below returns null without touching the carrier collection. The lookup
            // is repeated on each read rather than cached, so it always reflects the carrier
            // collection's current contents.
            get { return IdStvarniEnergent > 0 ? PrimarnaEnergijaEnergentCollection.Instance.Find(IdStvarniEnergent) : null; }
        }
    }

    public class VrsteOdaberivihKotlova_Collection : Collection
    {
        private static VrsteOdaberivihKotlova_Collection instance;

        private VrsteOdaberivihKotlova_Collection()
        {
            ChildObject = this;
            // The Id ordering fixes which row GetDefault falls back to and which row Find meets
            // first.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_VrsteOdaberivihKotlova ORDER BY Id");
            while (dr.Read())
                Add(new VrsteOdaberivihKotlova_Record(dr));
            dr.Close();
        }

        public static VrsteOdaberivihKotlova_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new VrsteOdaberivihKotlova_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        public new VrsteOdaberivihKotlova_Record this[int index]
        {
            get { return base[index] as VrsteOdaberivihKotlova_Record; }
        }

        public VrsteOdaberivihKotlova_Record Find(int Id)
        {
            foreach (VrsteOdaberivihKotlova_Record r in this)
                if (r.Id == Id)
                    return r;
            return null;
        }

        /// <summary>
        /// Scans in Id order, so when several rows are flagged the lowest Id wins. With no flagged
        /// row the first loaded row, again the lowest Id, is returned, and only an empty table
        /// gives null.
        /// </summary>
        public VrsteOdaberivihKotlova_Record GetDefault()
        {
            foreach (VrsteOdaberivihKotlova_Record r in this)
                if (r.Default)
                    return r;
            return Count > 0 ? this[0] : null;
        }
    }
}
