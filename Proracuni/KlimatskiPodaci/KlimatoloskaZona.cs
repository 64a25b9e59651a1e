using Basics;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;

using DataBase;

namespace Proracuni.KlimatskiPodaci
{
    /// <summary>
    /// A climate zone row from the KlimatoloskeZone table, holding a name and a colour name. The
    /// ExpandableObjectConverter lets a property grid expand it in place.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KlimatoloskaZona : Logika
    {

        #region Constructors

        //Class Constructor, sets the fields to their standard values.
        public KlimatoloskaZona()
        {
            // SetupFields must run before CreateSQLInsert so that CorrespondingTable names the
            // target table and the string fields hold "" rather than null when the insert is
            // built.
            SetupFields();

            // Reading Instance here may first load the whole table into the collection if it has
            // not been created yet, so that load runs before this row is inserted.
            var collection = KlimatoloskaZonaCollection.Instance;

            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            // The key comes from the database after the insert, so the object joins the cached
            // collection only once it has its real Id.
            id = ManageDB.GetLastInsertedId();
            collection.Add(this);
        }

        //Class Constructor, sets the fields to their standard values and reads data from the database.
        public KlimatoloskaZona(int Id)
        {
            SetupFields();

            // Loads one row by key. If no row matches, the fields keep the defaults from
            // SetupFields.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KlimatoloskeZone" +
                " WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        //Class Constructor, sets the fields to their standard values and fills them from
        //the DbDataReader.
        public KlimatoloskaZona(DbDataReader dr)
        {
            // In Repository state the columns are read by name through LoadData. In every other
            // state InitializeObject fills the object from the attributed properties.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Repository)
            {
                LoadData(dr);
                return;
            }

            FillObject(dr);
        }

        #endregion
   
        #region Methods

        //Sets the fields to their standard values.
        private void SetupFields()
        {
            CorrespondingTable = "KlimatoloskeZone";
            naziv = "";
            boja = "";
        }

        //Fills the object with data from the database.
        private void FillObject(DbDataReader dr)
        {
            // Defaults are reset first, so any column that InitializeObject does not set stays ""
            // instead of null.
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace.
                throw;
            }
        }

        //Deletes the object from the database.
        public void Dispose(Object objectToDispose)
        {
            // Deletes the row of the object passed in, which need not be this instance. Setting
            // the parameter to null has no effect outside this method.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        //Loads the data from the data reader.
        public void LoadData (DbDataReader dr )
        {
            // Id is parsed from the column's text, so a null or non-numeric value throws
            // FormatException.
            Id = int.Parse( dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();
            Boja= dr["Boja"].ToString();
        }
        #endregion

        #region Properties

        //Returns the name of the object in croatian
        [Browsable (false)]
        [GlavniProjektVisible (false)]
        [IdejniProjektVisible (false)]
        [StambeneNestambeneVisible (false)]
        [SlobodnostojeceVisible (false)]
        [EnergetskiCertifikatVisible (false)]
        public override string ObjectName
        {
            get { return "Klimatska zona"; }
        }
        public const string category = "Klimatološka zona";
        public const string categoryDesc = "Prikazuje osnovne podatke o klimatološkoj zoni";
      
        int id;

        //Returns the primary key of the object
        [Category(category), ReadOnly(true)]
        [Description("Identifikacijski broj klimatološke zone")]
        [PrimaryKey(true), AutoIncrement(true), DataBase(true)]
        [DisplayName ("ID")]
        [DefaultValue("")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string naziv;

        //Returns the name of the climate zone
        [Category(categoryDesc)]
        [Description("Naziv klimatološke zone")]
        [DataBase(true)]
        [DisplayName("Naziv klimatološke zone")]
        [DefaultValue("")]
        public string Naziv
        {
            get { return naziv; }
            set { naziv = value; }
        }

        [Browsable(false)]
        public Color BojaColor
        {
            // Color.FromName gives a colour with all-zero ARGB for a name it does not know, and
            // that includes the empty default.
            get { return System.Drawing.Color.FromName(boja); }
        }

        private string boja;
        [Browsable(false)]
        [DataBase(true)]
        public string Boja
        {
            get { return boja; }
            set { if (boja != value) boja = value; }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// The name is what lists and combo boxes show for a zone.
        /// </summary>
        public override string ToString()
        {
            return Naziv;
        }

        #endregion
    }
}
