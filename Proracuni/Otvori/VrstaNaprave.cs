/*
 * Represents one row of the VrsteNaprava table: a named device kind with two reduction factors, Fc
 * and FcZima, and a flag DodatnaPodjela. Construction follows three paths: insert a new row and
 * register it in VrstaNapraveCollection.Instance, load a row by id, or fill from a reader already
 * positioned on a row. The float factors are hidden in the grid. They are shown instead through
 * read-only string properties formatted to two decimals.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;
using DataBase.Shared;
using Proracuni;

namespace Proracuni.Otvori
{
    public class VrstaNaprave : Logika, IDatabaseObject
    {

        /// <summary>
        /// Values of DodatnaPodjela.
        /// </summary>
        public enum NeDa
        {
            /// <summary>
            /// Only Da, stored as 1, makes DodatnaPodjelaBool true.
            /// </summary>
            Ne = 0,
            Da = 1
        }

        /// <summary>
        /// Grid category for Vrsta, strFc and strFcZima. catOsnovniPodaci is used only by Id.
        /// </summary>
        public const string category = "Osnovni podaci o vrsti naprave";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka vrsta naprave";
        public const string catOsnovniPodaci = "Osnovni podaci";

        int _id, _dodatnaPodjela;
        /// <summary>
        /// Starts as an empty string rather than null, so Vrsta compares and displays as empty
        /// before a row is loaded.
        /// </summary>
        string _vrsta = "";
        float _fc, _fcZima;

        /// <summary>
        /// New device kind. SetupFields runs first so CorrespondingTable is set before the insert.
        /// The id from that insert becomes Id before the object joins the collection.
        /// </summary>
        public VrstaNaprave()
            : base()
        {
            SetupFields();

            string ins = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(ins);

            _id = ManageDB.GetLastInsertedId();

            VrstaNapraveCollection.Instance.Add(this);
        }

        /// <summary>
        /// Loads by id. A missing row leaves Vrsta empty and Id at 0, and the object is not added
        /// to the collection.
        /// </summary>
        public VrstaNaprave(int Id)
            : base()
        {

            SetupFields();

            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteNaprava WHERE Id = '" + Id + "'"))
            {
                if (dr.Read()) this.FillObject(dr);
            }
        }

        /// <summary>
        /// Expects a reader already positioned on a row by the caller.
        /// </summary>
        public VrstaNaprave(DbDataReader dr)
        {
            this.FillObject(dr);
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw ;
            }
        }

        public void Dispose(object objectToDispose)
        {
            string del = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(del);
            objectToDispose = null;
            GC.Collect();
        }

        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Vrsta naprave za zaštitu"; } }

        [DataBase(true)]
        [AutoIncrement(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj vrste naprave")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            private set { if (_id != value) { _id = value; OnPropertyValueChanged(); } }
        }

        [DataBase(true)]
        [Category(category)]
        [DisplayName("Vrsta naprave")]
        [Description("Naziv vrste naprave")]
        [DefaultValue("")]
        public string Vrsta
        {
            get { return _vrsta; }
            set
            {
                // This setter changes the field, raises a notification and runs an update query.
                if (_vrsta != value)
                {
                    _vrsta = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Vrsta");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DodatnaPodjela
        {
            get { return _dodatnaPodjela; }
            set
            {
                if (_dodatnaPodjela != value)
                {
                    _dodatnaPodjela = value;

                }
            }
        }

        public bool DodatnaPodjelaBool
        {
            get
            {
                // Only exactly 1 gives true. Values such as 0, 2 or -1 all give false.
                if (_dodatnaPodjela == 1) return true;
                else return false;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Fc
        {
            // Hidden from the grid. A change writes the Fc column immediately after notifying
            // listeners.
            get { return _fc; }
            set
            {
                if (_fc != value)
                {
                    _fc = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Fc");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DisplayName("Fc")]
        [Category(category)]
        [Description("Faktor umanjenja sunčevog zračenja.")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string strFc
        {
            // Formats with the current culture's decimal separator. For example, 0.5 shows as 0,50
            // under a comma culture and as 0.50 under a dot culture.
            get { return string.Format("{0:0.00}", _fc); }
            // float.Parse also uses the current culture, so the text must use the same separator
            // that the getter produces. Parsed text goes through Fc, so it is stored and written
            // like any other change.
            private set { Fc = float.Parse(value); }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float FcZima
        {
            get { return _fcZima; }
            set
            {
                if (_fcZima != value)
                {
                    _fcZima = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "FcZima");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DisplayName("Fc zima")]
        [Category(category)]
        [Description("Faktor umanjenja sunčevog zračenja zimi.")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string strFcZima
        {
            // Same two-decimal, culture-dependent formatting as strFc. 0.25 shows as 0,25 or 0.25.
            get { return string.Format("{0:0.00}", _fcZima); }
            private set { FcZima = float.Parse(value); }
        }

        /// <summary>
        /// Sets the table name and resets Vrsta to empty. FillObject runs it again before the row
        /// is copied in.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "VrsteNaprava";
            _vrsta = "";
        }
    }
}
