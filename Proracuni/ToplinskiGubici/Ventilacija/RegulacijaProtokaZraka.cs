/*
 * Represents one airflow control kind as a row of V2_RegulacijeProtokaZraka, with its name and
 * integer flags. An object is built in one of three ways: by inserting a new row, by querying one
 * Id, or from an open reader. Every constructor runs SetupFields first, so the table name and an
 * empty name are set before any load or SQL. Loaded values arrive either column by column through
 * LoadData or through Basics.Logika.InitializeObject. The stored 0/1 flags are exposed as bool
 * properties for callers.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// One kind of airflow control, stored in V2_RegulacijeProtokaZraka, with flags for constant
    /// and variable flow and a default mark.
    /// </summary>
    public class RegulacijaProtokaZraka : Basics.Logika
    {
        #region constants
        public const string catRegulacija = "Osnovni podaci o vrsti regulacije protoka zraka";
        public const string catRegulacijaDesc = "Prikazuje osnovne podatke o vrsti regulacije protoka zraka";
        #endregion

        #region fields
        private int _id;
        private string _naziv;
        private int _chkKonstantniProtok;
        private int _chkPromjenjiviProtok;
        private int _default;
        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Inserts a new row first and takes the generated Id, so the object is only added to the
        /// collection once it has a key.
        /// </summary>
        public RegulacijaProtokaZraka()
        {
            // The insert is built from this object right after SetupFields, so the new row gets
            // the empty name and the zero flags and default mark.
            SetupFields();
            string sqlIns = DataBase.ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlIns);

            // The Id is taken right after the insert and before Add, so the object already carries
            // its key when it goes into the shared collection.
            this._id = DataBase.ManageDB.GetLastInsertedId();
            // If the collection has not been read yet, this access makes Instance load every row
            // of the table first.
            RegulacijaProtokaZrakaCollection.Instance.Add(this);
        }

        public RegulacijaProtokaZraka(int Id)
        {
            SetupFields();
            // If no row has this Id, the object keeps the values from SetupFields and Id stays 0.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            // The reader is closed whether or not a row matched.
            dr.Close();
        }

        public RegulacijaProtokaZraka(DbDataReader dr)
        {
            // While loading data, the columns are read by name, and the generic attribute-based
            // initialization is skipped.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.LoadingData)
            {
                SetupFields();
                LoadData(dr);
            }
            else
                FillObject(dr);
        }

        private void SetupFields()
        {
            // Must be set before any SQL is built, because the Id constructor's query names the
            // table through this property.
            CorrespondingTable = "V2_RegulacijeProtokaZraka";
            this._naziv = "";
        }

        /// <summary>
        /// SetupFields runs before InitializeObject, so any column the reader does not supply keeps
        /// the empty-name default.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Basics.Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        public void Dispose(object objectToDispose)
        {
            // The delete statement is built from the passed object, not from this instance.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        public void LoadData(DbDataReader dr)
        {
            // Each value goes through ToString and int.Parse, so a NULL or non-numeric column
            // throws a FormatException.
            Id = int.Parse(dr["Id"].ToString());
            // A NULL name loads as an empty string, since DBNull's ToString gives String.Empty,
            // unlike the integer columns below.
            Naziv = dr["Naziv"].ToString();
            ChkKonstantniProtok = int.Parse(dr["ChkKonstantniProtok"].ToString());
            ChkPromjenjiviProtok = int.Parse(dr["ChkPromjenjiviProtok"].ToString());
            // The column is read by its plain name "Default", the same name as the property.
            Default = int.Parse(dr["Default"].ToString());
        }

        #region properties zajednicki 

        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        public override string ObjectName
        {
            // A fixed display name, hidden from the property grid by Browsable(false).
            get { return "Vrsta regulacije protoka zraka"; }
        }

        //Id
        [DataBase(true)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj vrste regulacije protoka zraka.")]
        [Category(catRegulacijaDesc)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [DefaultValue("")]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DisplayName("Naziv")]
        [DataBase(true)]
        [Category(catRegulacijaDesc)]
        [Description("Naziv vrste regulacije protoka zraka.")]
        [DefaultValue("")]
        public string Naziv
        {
            get
            {
                return this._naziv;
            }
            set
            {
                this._naziv = value;
            }
        }

        /// <summary>
        /// Stored as 0 or 1; only the value 1 counts as true in ChkKonstantniProtokBool.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int ChkKonstantniProtok
        {
            get
            {
                return this._chkKonstantniProtok;
            }
            // The private setter leaves the flag read-only outside this class, so it changes only
            // through loading code such as LoadData.
            private set
            {
                if (this._chkKonstantniProtok != value)
                {
                    this._chkKonstantniProtok = value;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int ChkPromjenjiviProtok
        {
            get
            {
                return this._chkPromjenjiviProtok;
            }
            // Same as the constant-flow flag: the value is set only inside this class.
            private set
            {
                if (this._chkPromjenjiviProtok != value)
                {
                    this._chkPromjenjiviProtok = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkKonstantniProtokBool
        {
            get
            {
                if (ChkKonstantniProtok == 1)
                {
                    return true;
                }
                return false;
            }
        }

        [Browsable(false)]
        public bool ChkPromjenjiviProtokBool
        {
            get
            {
                // For example, 1 gives true, while 0, 2 or -1 all give false.
                if (ChkPromjenjiviProtok == 1)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Any value other than 0 marks this as the default kind, as ChkDefault shows.
        /// </summary>
        [DataBase(true)]
        public int Default
        {
            get
            {
                return _default;
            }
            set
            {
                if (this._default != value)
                {
                    this._default = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                // A stored 2 still counts as default here, whereas the flow flags need exactly 1
                // to count as true.
                if (Default == 0)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion
    }
}
