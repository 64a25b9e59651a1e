/*
 * Represents one row of the KorekcijeToplinskihMostova table: a thermal-bridge correction with a
 * name, a description, a float coefficient and six integer flags. Each of the three constructors
 * sets CorrespondingTable first; the parameterless one inserts a new row and registers the object
 * in the shared collection, while the other two fill the object from an existing row. The Naziv,
 * Opis and Koeficijent setters notify listeners and then send a one-column UPDATE through
 * ManageDB, so each changed value costs one database write. The Chk properties turn the integer
 * flags into booleans for the collection's lookups.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.Common;
using System.Xml.Serialization;
using System.Windows.Forms;

using DataBase;
using Basics;

namespace Proracuni.Zone
{
    /// <summary>
    /// Klasa koja definira korekcije zbog toplinskih mostova.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KorekcijaToplinskihMostova : Logika
    {
        #region General data
        /// <summary>
        /// Shared as the property-grid Category of Id, Naziv, Opis and StrKoeficijent, so these
        /// four show up in one group.
        /// </summary>
        public const string category = "Osnovni podaci o korekciji";
        #endregion General data

        #region Data fields
        private int _id;
        private string _naziv;
        private string _opis;

        private float _koeficijent;
        private int _default;
        private int _proracun;
        private int _uNormi;
        private int _nijeUNormi;
        private int _niskoenergetska;
        private int _pasivna;
        #endregion Data fields

        #region General properties
        /// <summary>
        /// These attributes hide ObjectName from the property grid and from every project-type
        /// view; it only returns a fixed display name.
        /// </summary>
        [EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Korekcija toplinskih mostova";
            }
        }

        /// <summary>
        /// Primarni ključ - Id u bazi podataka.
        /// </summary>
        [Category(category)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj korekcije toplinskih mostova.")]
        [DefaultValue("")]
        [DataBaseAttribute(true), PrimaryKeyAttribute(true), AutoIncrementAttribute(true)]
        [ReadOnly(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            // Unlike the other stored properties, setting Id does not write to the database.
            set
            {
                 _id = value;
            }
        }

        /// <summary>
        /// Naziv.
        /// </summary>
        [Category(category)]
        [DataBaseAttribute(true)]
        [DisplayName("Naziv")]
        [Description("Naziv korekcije toplinskih mostova.")]
        [ReadOnly(true)]
        [DefaultValue("")]
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();

                    // Listeners are notified before the write. If ExecuteNonQuery throws, _naziv
                    // already holds the new value.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Opis
        /// </summary>
        [Category(category)]
        [DataBaseAttribute(true)]
        [DisplayName("Opis")]
        [Description("Detaljan opis korekcije toplinskih mostova.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        public string Opis
        {
            get
            {
                return _opis;
            }
            set
            {
                if (_opis != value)
                {
                    _opis = value;
                    OnPropertyValueChanged();

                    // Same pattern as Naziv: the UPDATE names only the Opis column, and it is sent
                    // only when the text really differs.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Opis"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        [ReadOnly(true)]
        public float Koeficijent
        {
            get
            {
                return _koeficijent;
            }
            // A changed coefficient is written to the database immediately.
            set
            {
                // The float comparison is exact. Writing 0.05f over a stored 0.05f sends nothing,
                // while any bit-level difference triggers a database write.
                if (_koeficijent != value)
                {
                    _koeficijent = value;
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Koeficijent"));
                }
            }
        }
        /// <summary>
        /// Read-only grid view of Koeficijent, rounded to two decimals with the current culture's
        /// separator. For example, 0.1f is shown as "0.10" or "0,10".
        /// </summary>
        [Category(category)]
        [DisplayName("ΔUTM")]
        [Description("Koeficijent korekcije koeficijenta U građevnog dijela zbog toplinskih mostova [W/(m<sup>2</sup>K)].")]
        [ReadOnly(true)]
        [DefaultValue("0,05")]
        public string StrKoeficijent
        {
            get
            {
                return string.Format("{0:0.00}", Koeficijent);
            }
        }

        /// <summary>
        /// Paired with ChkDefault, which GetDefaultKorekcijaToplinskihMostova in the collection
        /// uses to pick the default entry.
        /// </summary>
        [DataBaseAttribute(true)]
        public int Default
        {
            get
            {
                return _default;
            }
            // The integer flags below change only in memory; none of their setters persists the
            // new value.
            set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }
        }
        /// <summary>
        /// Any nonzero value counts as true, not only 1.
        /// </summary>
        public bool ChkDefault
        {
            get
            {
                if (this.Default == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBaseAttribute(true)]
        public int Proracun
        {
            get
            {
                return _proracun;
            }
            set
            {
                if (_proracun != value)
                {
                    _proracun = value;
                }
            }
        }
        /// <summary>
        /// ChkProracun and the other Chk properties below work the same way as ChkDefault: zero is
        /// false and any other value is true. Each one feeds the matching GetKorekcija lookup in
        /// the collection.
        /// </summary>
        public bool ChkProracun
        {
            get
            {
                if (this.Proracun == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBaseAttribute(true)]
        public int UNormi
        {
            get
            {
                return _uNormi;
            }
            set
            {
                if (_uNormi != value)
                {
                    _uNormi = value;
                }
            }
        }
        public bool ChkUNormi
        {
            get
            {
                if (this.UNormi == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBaseAttribute(true)]
        public int NijeUNormi
        {
            get
            {
                return _nijeUNormi;
            }
            set
            {
                if (_nijeUNormi != value)
                {
                    _nijeUNormi = value;
                }
            }
        }
        public bool ChkNijeUNormi
        {
            get
            {
                if (this.NijeUNormi == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBaseAttribute(true)]
        public int Niskoenergetska
        {
            get
            {
                return _niskoenergetska;
            }
            set
            {
                if (_niskoenergetska != value)
                {
                    _niskoenergetska = value;
                }
            }
        }
        public bool ChkNiskoenergetska
        {
            get
            {
                if (this.Niskoenergetska == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBaseAttribute(true)]
        public int Pasivna
        {
            get
            {
                return _pasivna;
            }
            set
            {
                if (_pasivna != value)
                {
                    _pasivna = value;
                }
            }
        }
        public bool ChkPasivna
        {
            get
            {
                if (this.Pasivna == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion General properties

        #region Constructors
        /// <summary>
        /// Inserts an empty row, takes the last inserted Id and registers itself in the singleton
        /// collection, so plain construction always creates a database record.
        /// </summary>
        public KorekcijaToplinskihMostova()
        {
            // The table name must be set before CreateSQLInsert runs. The INSERT is built from the
            // object as it stands, so every field still has its default value.
            SetupFields();
            string sqlQuery = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlQuery);
            // The new Id is read straight after the insert, with no other statement issued in
            // between.
            _id = ManageDB.GetLastInsertedId();
            // Going through Instance loads the whole table first if the cache is still empty.
            KorekcijaToplinskihMostovaCollection.Instance.Add(this);
        }

        /// <summary>
        /// When no row matches, the object keeps Id 0 and default values.
        /// </summary>
        public KorekcijaToplinskihMostova(int Id)
        {
            SetupFields();
            // Id is an int, so the concatenated text holds only its digits, for example WHERE Id =
            // '7'.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KorekcijeToplinskihMostova WHERE Id = '" + Id + "'");

            // Only the first matching row is used, and any further rows are ignored.
            if (dr.Read())
            {
                FillObject(dr);               
            }
            dr.Close();
        }

        public KorekcijaToplinskihMostova(DbDataReader dr)
        {
            // Neither inserts nor registers the object. The caller must already have advanced the
            // reader to a row and still owns it; the collection's load loop uses the reader this
            // way.
            FillObject(dr);
        }

        private void SetupFields()
        {
            this.CorrespondingTable = "KorekcijeToplinskihMostova";
        }

        /// <summary>
        /// The table name must be set before the object is filled from the reader.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            // Needed because the reader constructor does not call SetupFields itself, so this is
            // where it gets the table name.
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }

            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the exception escapes from
                // whichever constructor called FillObject.
                throw;
            }
        }
        #endregion // Constructors

        #region Dispose
        /// <summary>
        /// Removes the row of the given object from the database.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Deletes the row of the object passed in, which need not be this instance, and does
            // not remove it from KorekcijaToplinskihMostovaCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            // Only the local parameter is cleared; the caller's reference stays unchanged.
            objectToDispose = null;
            // Forces a full garbage collection across the whole process.
            GC.Collect();
        }
        #endregion Dispose
    }
}
