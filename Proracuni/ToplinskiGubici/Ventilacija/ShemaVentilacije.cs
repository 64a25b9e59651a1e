/*
 * Maps one row of the V2_ShemeVentilacije table to an object and keeps it in step with the shared
 * ShemaVentilacijeCollection. The parameterless constructor inserts a new row at once and
 * registers the object in the collection. The reader and Id constructors only build an object from
 * rows that already exist. SetupFields supplies the table name that the insert and the Id lookup
 * are built from, so both run it first.
 */
namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using Basics;
    using System;
    using System.ComponentModel;
    using System.Data.Common;

    public class ShemaVentilacije : Logika
    {
        public const string catShemaVentilacije = "Osnovni podaci o shemi ventilacije";
        public const string catShemaVentilacijeDesc = "Prikazuje osnovne podatke o shemi ventilacije";
        private int _default;
        private int _id;
        private string _naziv;
        private string _opis;
        private string _slika;

        public ShemaVentilacije()
        {
            // SetupFields must come before CreateSQLInsert so that CorrespondingTable names the
            // target table. The Id is only known after the insert, from GetLastInsertedId.
            this.SetupFields();
            string str = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(str);
            this._id = DataBase.ManageDB.GetLastInsertedId();
            ShemaVentilacijeCollection.Instance.Add(this);
        }

        public ShemaVentilacije(DbDataReader dr)
        {
            // In the UserControlEmptyConstructorRuntime state, LoadData parses the columns by hand
            // and does not call SetupFields. Otherwise FillObject resets the defaults and passes
            // the reader to InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.UserControlEmptyConstructorRuntime)
            {
                this.LoadData(dr);
            }
            else
            {
                this.FillObject(dr);
            }
        }

        public ShemaVentilacije(int Id)
        {
            // SetupFields sets CorrespondingTable, which the query below is built from.
            this.SetupFields();
            // If no row has this Id, the object keeps the defaults from SetupFields and Id stays
            // 0.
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
            // Resets the table name and the empty-string defaults before InitializeObject fills
            // the properties from the reader's current row.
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
            // Each column is read through ToString, so a DBNull in Id or Default becomes empty
            // text and int.Parse throws a FormatException. Naziv, Opis and Slika take it as an
            // empty string.
            this.Id = int.Parse(dr["Id"].ToString());
            this.Naziv = dr["Naziv"].ToString();
            this.Opis = dr["Opis"].ToString();
            this.Default = int.Parse(dr["Default"].ToString());
            this.Slika = dr["Slika"].ToString();
        }

        private void SetupFields()
        {
            // Naziv and Opis start as empty strings rather than null. Slika is not reset here and
            // stays null until a row is loaded.
            base.CorrespondingTable = "V2_ShemeVentilacije";
            this._naziv = "";
            this._opis = "";
        }

        /// <summary>
        /// Any nonzero Default counts, so a stored 2 gives true just as 1 does.
        /// ShemaVentilacijeCollection.GetDefault picks on this flag.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault =>
            (this.Default != 0);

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

        [DataBase(true), Browsable(false)]
        public string Slika
        {
            get =>
                this._slika;
            set =>
                this._slika = value;
        }

        [StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), Browsable(false), GlavniProjektVisible(false), SlobodnostojeceVisible(false), IdejniProjektVisible(false)]
        public override string ObjectName =>
            "Shema sustava ventilacije";

        [ReadOnly(true), PrimaryKey(true), Description("Identifikacijski broj sheme ventilacije"), AutoIncrement(true), Category("Prikazuje osnovne podatke o shemi ventilacije"), DefaultValue(""), DisplayName("#"), DataBase(true)]
        public int Id
        {
            get =>
                this._id;
            set =>
                this._id = value;
        }

        [DefaultValue(""), Description("Naziv sheme sustava ventilacije."), Category("Prikazuje osnovne podatke o shemi ventilacije"), DisplayName("Naziv"), DataBase(true)]
        public string Naziv
        {
            get =>
                this._naziv;
            set =>
                this._naziv = value;
        }

        [DefaultValue(""), Description("Opis sheme sustava ventilacije."), Category("Prikazuje osnovne podatke o shemi ventilacije"), DisplayName("Opis"), DataBase(true)]
        public string Opis
        {
            get =>
                this._opis;
            set =>
                this._opis = value;
        }
    }
}
