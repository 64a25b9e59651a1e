/*
 * Loads the energy carrier kinds from the V3_VrsteEnergenata table into a shared collection that
 * is built lazily. Each database row becomes a record filled from the current reader row, and
 * callers look records up with Find by Id. Dispose clears the list and drops the instance, so the
 * next Instance read queries the database again.
 */
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// A kind of energy carrier a generator burns (V3_VrsteEnergenata, numbered as
    /// EnumsPodsProiz.Energent); F_p_id is the carrier of PrimarnaEnergijaEnergenti whose primary
    /// energy factor it takes.
    /// </summary>
    public class VrstaEnergenata_Record : Logika
    {
        public VrstaEnergenata_Record(DbDataReader dr)
        {
            InitializeObject(this, dr);
        }

        public override string ObjectName { get { return "Vrsta energenta"; } }

        [DataBase(true), PrimaryKey(true)]
        public int Id { get; set; }

        [DataBase(true)]
        public string Naziv { get; set; }

        [DataBase(true)]
        public int F_p_id { get; set; }
    }

    public class VrstaEnergenata_Collection : Collection
    {
        private static VrstaEnergenata_Collection instance;

        private VrstaEnergenata_Collection()
        {
            ChildObject = this;
            // Rows are read ordered by Id, so indexer positions and the scan order of Find both
            // follow ascending Id.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_VrsteEnergenata ORDER BY Id");
            while (dr.Read())
                Add(new VrstaEnergenata_Record(dr));
            dr.Close();
        }

        public static VrstaEnergenata_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new VrstaEnergenata_Collection();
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

        public new VrstaEnergenata_Record this[int index]
        {
            get { return base[index] as VrstaEnergenata_Record; }
        }

        /// <summary>
        /// Linear scan that returns the first record with the given Id, or null when no loaded row
        /// has it.
        /// </summary>
        public VrstaEnergenata_Record Find(int Id)
        {
            foreach (VrstaEnergenata_Record r in this)
                if (r.Id == Id)
                    return r;
            return null;
        }
    }
}
