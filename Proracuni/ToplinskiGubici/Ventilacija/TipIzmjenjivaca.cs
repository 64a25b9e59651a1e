/*
 * Maps one row of V2_TipoviIzmjenjivaca to an object with a name, a floating-point Eta_hru value
 * and a default marker. The parameterless constructor inserts a new row at once and adds the
 * object to the shared TipIzmjenjivacaCollection. The reader and Id constructors only load
 * existing rows. SetupFields resets the table name, Naziv and Eta_hru, and every insert, lookup
 * and InitializeObject call runs it first.
 */
namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using Basics;
    using System;
    using System.ComponentModel;
    using System.Data.Common;

    public class TipIzmjenjivaca : Logika
    {
        public const string catKlasa = "Osnovni podaci o tipu izmjenjivača";
        public const string catKlasaDesc = "Prikazuje osnovne podatke o tipu izmjenjivača";
        private int _default;
        private float _eta_hru;
        private int _id;
        private string _naziv;

        public TipIzmjenjivaca()
        {
            // CorrespondingTable must be set before CreateSQLInsert builds the statement. The new
            // Id comes from GetLastInsertedId once the insert has run.
            this.SetupFields();
            string str = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(str);
            this._id = DataBase.ManageDB.GetLastInsertedId();
            TipIzmjenjivacaCollection.Instance.Add(this);
        }

        public TipIzmjenjivaca(DbDataReader dr)
        {
            // In the UserControlEmptyConstructorRuntime state, LoadData parses the columns itself
            // without calling SetupFields. Otherwise FillObject resets the defaults and uses
            // InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.UserControlEmptyConstructorRuntime)
            {
                this.LoadData(dr);
            }
            else
            {
                this.FillObject(dr);
            }
        }

        public TipIzmjenjivaca(int Id)
        {
            // Sets CorrespondingTable, which the query below concatenates.
            this.SetupFields();
            // When no row matches, Eta_hru stays 0 and Id stays 0.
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
            // Resets the table name, Naziv and Eta_hru before InitializeObject copies the reader's
            // current row.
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
            this.Id = int.Parse(dr["Id"].ToString());
            this.Naziv = dr["Naziv"].ToString();
            // float.Parse follows the current culture, so the stored text must use that culture's
            // decimal separator; "0,75" and "0.75" parse differently across cultures. A DBNull
            // becomes empty text and throws.
            this.Eta_hru = float.Parse(dr["Eta_hru"].ToString());
            this.Default = int.Parse(dr["Default"].ToString());
        }

        private void SetupFields()
        {
            // Eta_hru is reset to 0 on every call, so an object whose row is not found reports 0.
            base.CorrespondingTable = "V2_TipoviIzmjenjivaca";
            this._naziv = "";
            this._eta_hru = 0f;
        }

        /// <summary>
        /// Any nonzero Default counts, e.g. 3 gives true. TipIzmjenjivacaCollection.GetDefault uses
        /// this flag.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault =>
            (this.Default != 0);

        [DefaultValue(""), DisplayName("η hru"), Description("Faktor povrata osjetne topline, <sub>η hru</sub> [-]."), Category("Prikazuje osnovne podatke o tipu izmjenjivača"), DataBase(true)]
        public float Eta_hru
        {
            get =>
                this._eta_hru;
            // The setter is private, so other classes can only read Eta_hru.
            private set
            {
                if (this._eta_hru != value)
                {
                    this._eta_hru = value;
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

        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        public override string ObjectName =>
            "Tip izmjenjivača";

        [AutoIncrement(true), DataBase(true), DefaultValue(""), Description("Identifikacijski broj tipa izmjenjivača."), PrimaryKey(true), DisplayName("#"), Category("Prikazuje osnovne podatke o tipu izmjenjivača"), ReadOnly(true)]
        public int Id
        {
            get =>
                this._id;
            set =>
                this._id = value;
        }

        [DefaultValue(""), Description("Naziv tipa izmjenjivača."), DisplayName("Naziv"), Category("Prikazuje osnovne podatke o tipu izmjenjivača"), DataBase(true)]
        public string Naziv
        {
            get =>
                this._naziv;
            set =>
                this._naziv = value;
        }
    }
}
