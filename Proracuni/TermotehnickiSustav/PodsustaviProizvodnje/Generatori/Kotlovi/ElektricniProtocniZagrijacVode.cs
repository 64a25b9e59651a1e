using System;
using System.ComponentModel;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Electric instantaneous water heater stored as one row of V3_ElektricniProtocniZagrijaciVode.
    /// It turns each month's required heat output into heat input and electricity input.
    /// </summary>
    public class ElektricniProtocniZagrijacVode : Logika, IDatabaseObject
    {

        // ################### KATEGORIJE #############################//

        const string catOsnovniPodaci = "01. Osnovni podaci";

        // ##################### FIELDS #################################//
        #region Fields

        private PodsustavProizvodnje _podsustavProizvodnje;
        private int _id;
        private string _naziv;
        private VrstaEnergenata_Record _vrstaEnergenta_Record;
        /// <summary>
        /// The three monthly arrays always have 12 entries, one per month, in kWh. Both update
        /// loops index 0..11 and rely on that length.
        /// </summary>
        private double[] _q_W_gnr_out = new double[12];
        private double[] _q_W_gnr_in = new double[12];
        private double[] _e_W_gnr_in = new double[12];

        #endregion

        // ##################### PROPERTIES #################################//
        #region Properties
        // ############# Logika ################ //

        /// <summary>
        /// Naziv objekta u bazi podataka
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string ObjectName
        {
            get{return "Električni protočni zagrijač vode";}
        }

        // #################### DATABASE ################## //

        /// <summary>
        /// Id zagrijača u bazi podataka
        /// </summary>
        [
        DisplayName("#"),
        Description("Identifikacijski broj zagrijača"),
        AutoIncrement(true),
        PropertyOrder(100),
        Category("01. Osnovni podaci"),
        DefaultValue(""),
        ReadOnly(true),
        DataBase(true),
        PrimaryKey(true),
        ]
        public int Id
        {
            get{return _id;}
            set{_id = value;}
        }

        /// <summary>
        /// Naziv zagrijača u bazi podataka
        /// </summary>
        [
        PropertyOrder(101),
        Category("01. Osnovni podaci"),
        DataBase(true),
        ]
        public string Naziv
        {
            get
            {
                // A null name is replaced by an empty string, so callers never see null here.
                if (_naziv == null) _naziv = "";
                return _naziv;
            }
            set
            {
                // Writes to the database and raises events only when the name really changes.
                // Setting the same value again causes no UPDATE.
                if (_naziv != value)
                {
                    _naziv = value;
                    OnProracunChanged();
                    // The UPDATE is built from the object's current state, so the field has to be
                    // assigned before this call.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Naziv" ));
                    Logika.OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Id vrste energenata u bazi podataka
        /// </summary>
        [Browsable(false)]
        public int IdVrstaEnergenta
        {
            get
            {if (VrstaEnergenta_Record != null) return VrstaEnergenta_Record.Id;
                else return 0;}
            // An id with no matching record leaves the energy source as whatever Find returns for
            // an unknown id.
            set{VrstaEnergenta_Record = VrstaEnergenata_Collection.Instance.Find(value);}
        }

        /// <summary>
        /// Vrsta energija
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VrstaEnergenata_Record VrstaEnergenta_Record
        {
            get { return _vrstaEnergenta_Record; }
            set
            {
                // Changing the energy source issues no database update and raises no event, unlike
                // Naziv.
                if (_vrstaEnergenta_Record != value)
                {
                    _vrstaEnergenta_Record = value;
                }
            }
        }

        /// <summary>
        /// Method for setting and retrieving the vrsta energenta of the equipment
        /// </summary>
        [
        PropertyOrder(206),
        ReadOnly(true),
        DisplayName("Energent"),
        Description("Definira vrstu energenta koju koristi električni protočni zagrijač vode."),
        DefaultValue("Električna energija"),
        Category("01. Osnovni podaci"),
        TypeConverter(typeof(cmbVrstaEnergenta)),
        System.ComponentModel.Browsable(true),
        ]
        public string StrVrstaEnergenta
        {
            get
            {
                if (VrstaEnergenta_Record != null) return VrstaEnergenta_Record.Naziv;
                else
                    return "";
            }
            set
            {
                // Expects text of the form "id:name", as produced by the combo's standard values.
                // A value with no colon makes IndexOf return -1, and Substring then throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaEnergenta_Record = VrstaEnergenata_Collection.Instance.Find(id);
            }

        }

        /// <summary>
        /// Method for setting and retrieving the podsustav proizvodnje of the equipment
        /// </summary>
        [
        Browsable(false),
        ]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get { return _podsustavProizvodnje; }
            set
            {
                // Every assignment rewrites IdPodsustaviProizvodnje in the database, even when the
                // value is unchanged.
                _podsustavProizvodnje = value;
                DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnje"));
            }
        }

        /// <summary>
        /// Provide read-only access to DB id of the podsustava proizvodnje. Setting of the Podsustave proizvodnje record shouldbe done only through PodsustavProizvodnje property
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPodsustaviProizvodnje
        {
            get
            {
                if (PodsustavProizvodnje != null) return PodsustavProizvodnje.Id;
                else return 0;
            }
            set
            {
                // Used when loading from the database. It goes through the property setter, so it
                // also issues an UPDATE.
                PodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Toplinska energija koja izlazi iz generatora, Q_W_gnr_out [kWh]
        /// </summary>
        [
        Browsable(false),
        ]
        public double[] Q_W_gnr_out
        {
            get { return _q_W_gnr_out; }
            set
            {
                // Assigns the caller's array by reference, so later writes by the caller change
                // the values used in the calculation.
                if (_q_W_gnr_out != value)
                {
                    _q_W_gnr_out = value;
                }
            }
        }

        /// <summary>
        /// Stupanj korisnog djelovanja električnog grijača, eta gen,el [-]
        /// </summary>
        [
        Browsable(false),
        DataBase(false),
        ]
        public float Eta_gen_el
        {
            // Fixed efficiency, not stored in the database. For example, an output of 95 kWh needs
            // 95 / 0.95 = 100 kWh of input.
            get { return 0.95f; }
        }

        /// <summary>
        /// Stupanj korisnog djelovanja produkcije električne energije, eta_gen_el [-] formatiran string
        /// </summary>
        [
        PropertyOrder(205),
        Description("Stupanj djelovanja električnog grijača [-]."),
        Browsable(true),
        DefaultValue("0,95"),
        Category("01. Osnovni podaci"),
        DisplayName("η gen,el"),
        ]
        public string StrEta_gen_el
        {
            // Formatted with the current culture, so the decimal separator may be a comma, which
            // matches the "0,95" default.
            get { return string.Format("{0:0.00}", Eta_gen_el); }
        }

        /// <summary>
        /// Dovedena toplinska energija u generator, Q_W_gnr_in [kWh]
        /// </summary>
        [
        Browsable(false),
        ]
        public double[] Q_W_gnr_in
        {
            get { return _q_W_gnr_in; }
        }

        /// <summary>
        /// Dovedena električna energija u generator, E_W_gnr_in [kWh]
        /// </summary>
        [
        Browsable(false),
        ]
        public double[] E_W_gnr_in
        {
            get { return _e_W_gnr_in; }
        }

        #endregion

        // #################### CONSTRUCTORS  #########################//
        #region Constructors 

        public ElektricniProtocniZagrijacVode(System.Data.Common.DbDataReader dr)
        {
            // Fields are set up first so that CorrespondingTable exists before the reader's values
            // are mapped. Values read from the reader then override the default energy source.
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Creates a new row straight away. The subsystem is assigned to the field directly, so no
        /// UPDATE runs before the INSERT.
        /// </summary>
        public ElektricniProtocniZagrijacVode(PodsustavProizvodnje podsustavProizvodnje)
        {
            _podsustavProizvodnje = podsustavProizvodnje;
            SetupFields();
            // SetupFields must run before building the INSERT, because the INSERT needs the table
            // name and the default energy source.
            string query = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(query);
            // The id is only known after the INSERT. The name is set afterwards because its setter
            // issues an UPDATE keyed on this id.
            _id = DataBase.ManageDB.GetLastInsertedId();
            Naziv = "Električni protočni zagrijač vode " + _id;

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        // ######################### METHODS  ############################//
        private void SetupFields()
        {
            CorrespondingTable = "V3_ElektricniProtocniZagrijaciVode";
            // Default energy source id. Set before loading, so stored data replaces it.
            IdVrstaEnergenta = 9; // Default Električna energija
        }

        /// <summary>
        /// Method for initializing the object using a DbDataReader given as the argument
        /// </summary>
        protected void FillObject(System.Data.Common.DbDataReader dr)
        {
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
        /// Disposing of the database record of the object
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Deletes the database row of the object that is passed in. Setting the parameter to
            // null affects only the local copy.
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        // ##################### EVENT-HANDLING METHODS ########################//
        #region EventHandling methods

        private void SubscribeEvents()
        {
        }

        private void UnsubscribeEvents()
        {
        }

        #endregion

        // ####################### SPECIAL-PURPOSE METHODS  ############################//
        #region SpecialPurposeMethods

        public void AzurirajProracun()
        {
            // Order matters, because the electricity input is derived from the heat input that the
            // first step computes.
            Azuriraj_Q_W_gnr_in();
            Azuriraj_E_W_gnr_in();
        }

        /// <summary>
        /// Dobivena toplinska energija u generatoru
        /// </summary>
        private void Azuriraj_Q_W_gnr_in()
        {
            for (int i = 0; i < 12; i++)
            {
                // Example: an output of 190 kWh gives 190 / 0.95 = 200 kWh of heat input. A zero
                // output gives a zero input.
                Q_W_gnr_in[i] = Q_W_gnr_out[i] / Eta_gen_el;
            }
        }

        /// <summary>
        /// Dovedena električna energija u generator
        /// </summary>
        private void Azuriraj_E_W_gnr_in()
        {
            for (int i = 0; i < 12; i++)
            {
                // Electricity input equals heat input, since the divisor is 1.
                E_W_gnr_in[i] = Q_W_gnr_in[i] / 1;
            }
        }
        
        #endregion


        #region Predefinirani getteri

        /// <summary>
        /// Method for handling the visibility of properties.
        /// It has to be re-implemented locally when there are custom visibility requirements.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
        }
        #endregion


        #region Object Events

        // Define the event name.
        public event System.EventHandler ProracunChanged;

        /// <summary>
        /// OnProracunChanged()
        /// </summary>
        public void OnProracunChanged()
        {
            // Only raise the event if "somebody" is listening...and not if only the logic part is refreshed.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.LogicRefreshing)
            {
                // The event is raised with null event arguments, so handlers must not rely on
                // them.
                ProracunChanged(this, null);
            }
        }


        #endregion

    }
    #region TypeConverter for the property VrstaEnergenta

    /////<summary>
    /////  CmbVrstaEnergentaConverter
    /////Converter preko kojeg se definiraju svojstva property-a VrstaEnergenta
    /////</summary>
    internal class cmbVrstaEnergenta : StringConverter
    {
        /// <summary>
        /// Limits the property grid to values from the list, so free typed text is not accepted.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }


        // Ispunjava se standardna Value lista
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Returns entries combining Id and Naziv, which the StrVrstaEnergenta setter then
            // splits at ':'.
            string[] names = VrstaEnergenata_Collection.Instance.GetIdentifiedColumn<VrstaEnergenata_Record>("Naziv", "Id");
            return new StandardValuesCollection(names);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

    }
    #endregion
}
