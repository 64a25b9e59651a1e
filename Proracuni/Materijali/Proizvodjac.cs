/*
 * Represents one row of the Proizvodjaci table. The parameterless constructor inserts a new row
 * and keeps the generated Id but does not register the object anywhere. The Id constructor selects
 * one row, and the reader constructor picks its fill path from the application state. The name and
 * description-path setters are private and write each real change to the database through an
 * UPDATE.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Materijali
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Proizvodjac: Logika
    {
        #region FIELDS
        /// <summary>
        /// Category name shared by the visible properties so the grid groups them together.
        /// </summary>
        public const string category = "Osnovni podaci o proizvođaču";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka o proizvođaču.";
        private int _id;
        private string _nazivProizvodjaca;
        private string _putanjaOpisa;

        #endregion

        #region CONSTRUCTORS

        public Proizvodjac()
        {
            SetupFields();
            var sql = ManageDB.CreateSQLInsert(this);
            // SetupFields has already run, so the table name and the empty name are set when the
            // INSERT is built.
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
        }

        public Proizvodjac(int Id)
        {
            SetupFields();
            // If no row matches, Id stays 0 and the name stays empty.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Proizvodjaci WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }


        public Proizvodjac(DbDataReader dr)
        {
            // While the application is Loading, values are copied column by column; otherwise the
            // generic reflection-based initializer is used.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Loading)
            {
                SetupFields();
                // LoadData goes through the private setters. The name starts as "" and
                // PutanjaOpisa starts as null, so a non-empty name issues an UPDATE, and any path,
                // even "", issues one too.
                LoadData(dr);
            }
            else
            {
                // FillObject runs SetupFields itself, so the table name is set on this path as
                // well.
                FillObject(dr);
            }
        }
        #endregion

        #region METHODS
        private void SetupFields()
        {
            CorrespondingTable = "Proizvodjaci";
            // _putanjaOpisa is not reset here and stays null until it is loaded.
            _nazivProizvodjaca = "";
        }
        
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes the row of the passed object and forces a full garbage collection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        public void LoadData(DbDataReader dr)
        {
            // Id is assigned first so the UPDATEs from the following setters target this row.
            Id = int.Parse(dr["Id"].ToString());
            NazivProizvodjaca = dr["NazivProizvodjaca"].ToString();
            PutanjaOpisa = dr["PutanjaOpisa"].ToString();
        }

        #endregion

        #region PROPERTIES

        public override string ObjectName
        {
            [SlobodnostojeceVisible(false)]
            [GlavniProjektVisible(false)]
            [IdejniProjektVisible(false)]
            [StambeneNestambeneVisible(false)]
            [EnergetskiCertifikatVisible(false)]
            [Browsable(false)]
            get { return "Proizvođač"; }
        }

        /// <summary>
        /// Id of manufacturer
        /// </summary>
        [Category(category)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DataBase(true)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj proizvođača")]
        [DefaultValue("")]
        public int Id
        {
            get { return _id; }
            // Plain setter with no notification and no UPDATE.
            set { _id = value; }
        }
        /// <summary>
        /// Naziv proizvođača.
        /// </summary>
        [Category(category)]
        [DataBase(true)]
        [DisplayName("Naziv")]
        [Description("Naziv proizvođača")]
        [DefaultValue("")]
        public string NazivProizvodjaca
        {
            get { return _nazivProizvodjaca; }
            // Private setter: only code in this class can change the name, and each real change is
            // written to the database at once.
            private set
            {
                if (_nazivProizvodjaca != value)
                {
                    _nazivProizvodjaca = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivProizvodjaca"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public string PutanjaOpisa
        {
            get { return _putanjaOpisa; }
            private set
            {
                // Compared with !=, so going from null to "" counts as a change and is written.
                if (_putanjaOpisa != value)
                {
                    _putanjaOpisa = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PutanjaOpisa"));
                }
            }
        }
        #endregion
    }
}
