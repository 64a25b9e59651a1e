/*
 * Maps one row of V2_SmjestajiJediniceZaObraduZraka to an object holding a name, two integer flags
 * and a default marker. The parameterless constructor inserts a new row at once and registers the
 * object in the shared SmjestajJediniceZaObraduZrakaCollection. The reader and Id constructors
 * only load rows that already exist. The bool wrappers turn the stored integers into flags, but by
 * different rules: Default counts when nonzero, while the zone flags count only when they equal 1.
 */
namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using Basics;
    using System;
    using System.ComponentModel;
    using System.Data.Common;

    public class SmjestajJediniceZaObraduZraka : Logika
    {
        public const string catSmjestaj = "Osnovni podaci o vrsti regulacije protoka zraka";
        public const string catSmjestajDesc = "Prikazuje osnovne podatke o vrsti regulacije protoka zraka";
        private int _chkIzvanZone;
        private int _chkUnutarZone;
        private int _default;
        private int _id;
        private string _naziv;

        public SmjestajJediniceZaObraduZraka()
        {
            // SetupFields must come before CreateSQLInsert so that CorrespondingTable names the
            // table. The Id is read back with GetLastInsertedId after the insert runs.
            this.SetupFields();
            string str = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(str);
            this._id = DataBase.ManageDB.GetLastInsertedId();
            SmjestajJediniceZaObraduZrakaCollection.Instance.Add(this);
        }

        public SmjestajJediniceZaObraduZraka(DbDataReader dr)
        {
            // In the UserControlEmptyConstructorRuntime state, LoadData parses the columns
            // directly and does not call SetupFields. Otherwise FillObject resets the defaults and
            // uses InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.UserControlEmptyConstructorRuntime)
            {
                this.LoadData(dr);
            }
            else
            {
                this.FillObject(dr);
            }
        }

        public SmjestajJediniceZaObraduZraka(int Id)
        {
            // SetupFields sets CorrespondingTable, which the query text below is built from.
            this.SetupFields();
            // If no row matches, the object keeps its defaults, including Id 0.
            DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM " + base.CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (reader.Read())
            {
                this.FillObject(reader);
            }
            reader.Close();
        }

        /// <summary>
        /// Deletes the row that CreateSQLDelete builds for the given object, which need not be this
        /// instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        private void FillObject(DbDataReader dr)
        {
            // Resets the table name and Naziv before InitializeObject copies the current reader
            // row.
            this.SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void LoadData(DbDataReader dr)
        {
            // A DBNull in any integer column becomes empty text through ToString and makes
            // int.Parse throw a FormatException. Naziv simply becomes an empty string.
            this.Id = int.Parse(dr["Id"].ToString());
            this.Naziv = dr["Naziv"].ToString();
            this.ChkIzvanZone = int.Parse(dr["ChkIzvanZone"].ToString());
            this.ChkUnutarZone = int.Parse(dr["ChkUnutarZone"].ToString());
            this.Default = int.Parse(dr["Default"].ToString());
        }

        private void SetupFields()
        {
            // Only Naziv gets a non-null default. The integer fields keep 0 until a row is loaded.
            base.CorrespondingTable = "V2_SmjestajiJediniceZaObraduZraka";
            this._naziv = "";
        }

        /// <summary>
        /// Any nonzero value counts here, so 2 gives true.
        /// SmjestajJediniceZaObraduZrakaCollection.GetDefault relies on this.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault =>
            (this.Default != 0);

        /// <summary>
        /// True only for exactly 1, so a stored 2 gives false, unlike ChkDefault.
        /// </summary>
        [Browsable(false)]
        public bool ChkIzvanZoneBool =>
            (this.ChkIzvanZone == 1);

        [Browsable(false)]
        public bool ChkUnutarZoneBool =>
            (this.ChkUnutarZone == 1);

        /// <summary>
        /// The setter is private, so other classes can only read this flag.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int ChkIzvanZone
        {
            get =>
                this._chkIzvanZone;
            private set
            {
                if (this._chkIzvanZone != value)
                {
                    this._chkIzvanZone = value;
                }
            }
        }

        /// <summary>
        /// Same rule as ChkIzvanZone: other classes can only read it, and ChkUnutarZoneBool is true
        /// only for 1.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int ChkUnutarZone
        {
            get =>
                this._chkUnutarZone;
            private set
            {
                if (this._chkUnutarZone != value)
                {
                    this._chkUnutarZone = value;
                }
            }
        }

        [DataBase(true)]
        public int Default
        {
            get =>
                this._default;
            set
            {
                if (this._default != value)
                {
                    this._default = value;
                }
            }
        }

        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), EnergetskiCertifikatVisible(false), StambeneNestambeneVisible(false), IdejniProjektVisible(false)]
        public override string ObjectName =>
            "Vrsta smještaja jedinice za obradu zraka";

        [DataBase(true), DefaultValue(""), Description("Identifikacijski broj vrste smještaja za jedinicu obrade zraka."), DisplayName("#"), Category("Prikazuje osnovne podatke o vrsti regulacije protoka zraka"), PrimaryKey(true), AutoIncrement(true), ReadOnly(true)]
        public int Id
        {
            get =>
                this._id;
            set =>
                this._id = value;
        }

        [DefaultValue(""), Description("Smještaj jedinice za obradu zraka."), DisplayName("Naziv"), Category("Prikazuje osnovne podatke o vrsti regulacije protoka zraka"), DataBase(true)]
        public string Naziv
        {
            get =>
                this._naziv;
            set =>
                this._naziv = value;
        }
    }
}
