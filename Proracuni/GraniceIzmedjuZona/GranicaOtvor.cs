using System;
using System.ComponentModel;
using System.Data.Common;
using System.Collections.Generic;
using Basics;
using DataBase;
using Proracuni.Otvori;

namespace Proracuni.GraniceIzmedjuZona
{
    /// <summary>
    /// Class <c>GranicaOtvor</c> defines the contact surface between two zones of the type Otvor.
    /// </summary>
    public class GranicaOtvor : GranicaGeneric
    {
       
        #region Fields
        private Otvor _otvor;
        #endregion

        #region Events

        /// <summary>
        /// Event is called when there is a change to the <c>Otvor</c> class.
        /// </summary>
        [field: NonSerialized()]
        public event EventHandler OtvorChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor is used to create new instance of the GranicaOtvor class using GranicaIzmedjuZona parent.
        /// </summary>
        /// <param name="g">GranicaIzmedjuZona class</param>
        public GranicaOtvor(GranicaIzmedjuZona g)
            : base(g)
        {
        }

        /// <summary>
        /// Constructor is used to create new instance of the GranicaOtvor class using Id key.
        /// </summary>
        /// <param name="Id">ID of the instance of the GranicaOtvor in the database</param>
        public GranicaOtvor(int Id)
            : base(Id)
        {
        }

        /// <summary>
        /// Constructor is used to create new instance of the GranicaOtvor class using the provided data reader.
        /// </summary>
        /// <param name="dr">data reader positioned on the row of the GranicaOtvor</param>
        public GranicaOtvor(DbDataReader dr)
            : base(dr)
        {
        }
        #endregion

        #region Destructors

        #endregion

        #region Initialisation functions
        /// <summary>
        /// Function initializes the fields of the class.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();
            _otvor = null;
        }

        /// <summary>
        /// Function subscribes to the events of the collections.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            OtvorCollection.Instance.ZonaChanged += new EventHandler(OtvorCollection_ZonaChanged);
            OtvorCollection.Instance.PlostinaWChanged += new EventHandler(OtvorCollection_PlostinaWChanged);
            OtvorCollection.Instance.BrojOtvoraChanged += new EventHandler(OtvorCollection_BrojOtvoraChanged);
            OtvorCollection.Instance.UwChanged += new EventHandler(OtvorCollection_UwChanged);
            OtvorCollection.Instance.ObjectRemoved += new EventHandler(OtvorCollection_ObjectRemoved);
        }

        /// <summary>
        /// Function unsubscribes from the events of the collections.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            OtvorCollection.Instance.ZonaChanged -= new EventHandler(OtvorCollection_ZonaChanged);
            OtvorCollection.Instance.PlostinaWChanged -= new EventHandler(OtvorCollection_PlostinaWChanged);
            OtvorCollection.Instance.BrojOtvoraChanged -= new EventHandler(OtvorCollection_BrojOtvoraChanged);
            OtvorCollection.Instance.UwChanged -= new EventHandler(OtvorCollection_UwChanged);
            OtvorCollection.Instance.ObjectRemoved -= new EventHandler(OtvorCollection_ObjectRemoved);
        }
        #endregion

        #region Setup functions
        #endregion

        #region Property functions


        /// <summary>
        /// User friendly name for this class.
        /// </summary>
        [EnergetskiCertifikatVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Otvor u granici";
            }
        }

        /// <summary>
        /// Property is used to get and set the name of the Otvor.
        /// </summary>
        [PropertyOrderAttribute(2)]
        [TypeConverter(typeof(cmbOtvor))]
        [Category("Sučelja granice")]
        [DisplayName("Otvor")]
        [Description("Otvor koji sačinjava sučelje granice između zona.")]
        [DefaultValue("")]
        [ReadOnly(false)]
        public string strOtvor
        {
            get
            {
                if (Otvor != null)
                {
                    return Otvor.NazivOtvora;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // The value must start with a numeric Id followed by ":", as produced by cmbOtvor
                // ("12 : Prozor"); a non-numeric prefix makes Convert.ToInt32 throw. An empty value
                // clears the Otvor, and the displayed name (no colon) leaves it as it is.
                int colon = value.IndexOf(":");
                if (colon < 0)
                {
                    if (value.Length == 0)
                        Otvor = null;
                    return;
                }
                int OtvorId = Convert.ToInt32(value.Substring(0, colon));
                // Find returning null clears the reference, which then goes through the same
                // notifications and database update as any other change.
                Otvor = OtvorCollection.Instance.Find(OtvorId);
            }
        }

        /// <summary>
        /// Property is used to get and set the Otvor.
        /// </summary>
        [Browsable(false)]
        public Otvor Otvor
        {
            get
            {
                return _otvor;
            }
            set
            {
                // The guard stops repeated assignments of the same object from raising events and
                // writing the row again.
                if (_otvor != value)
                {
                    _otvor = value;
                    // some code that is executed when there is a change to the property Otvor
                    OnOtvorChanged();
                    // some code that is executed when there is a change to the heat gain
                    OnToplinskiDobitakChanged();
                    // on otvor changed fires the event for changing gradjevni dio names - required for color setup
                    OnOtvorGradjevniDioChanged();
                    // Function sets the property has changed - for form refresh
                    Logika.OnPropertyValueChanged();
                    // on otvor changed fires the event for changing Errors list - required for getting new descriptions
                    OnErrorsListChange();
                    // update to database
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOtvori"));
                }
            }
        }

        /// <summary>
        /// Property is used to get and set the Id.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdOtvori
        {
            get
            {
                // Zero stands for "no Otvor" both here and in the database row.
                if (Otvor != null)
                {
                    return Otvor.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // An Id that is not in OtvorCollection, including 0, leaves Otvor null.
                Otvor = OtvorCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Property is used to get and set the value of the A.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public override float A
        {
            get
            {
                // With user input on, the stored _a is used; otherwise the area follows the linked
                // Otvor and falls back to 0 when none is set.
                if (ChkKorisnickiUnosA)
                {
                    return _a;
                }
                else
                {
                    if (Otvor != null)
                    {
                        return Otvor.PlostinaSum;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                // Compares against the stored _a, not the derived A, so setting the value while
                // user input is off still persists it.
                if (_a != value)
                {
                    _a = value;
                    // some code that is executed when there is a change to the property A
                    OnOtvorChanged();
                    // some code that is executed when there is a change to the heat gain
                    OnToplinskiDobitakChanged();
                    // function sets the property has changed - for form refresh
                    Logika.OnPropertyValueChanged();
                    // on plostina get new error description
                    OnErrorsListChange();
                    // update to database
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "A"));
                }
            }
        }

        /// <summary>
        /// Property is used to get and set the value of the A in string format.
        /// </summary>
        [DisplayName("A")]
        [DefaultValue("0,00")]
        [Description("Ukupna ploština otvora na svim stranama svijeta [m<sup>2</sup>].")]
        [Category("Sučelja granice")]
        [PropertyOrder(4)]
        [ReadOnly(false)]
        public override string strA
        {
            get
            {
                // Formats with the current culture, so the decimal separator may be a comma,
                // matching the "0,00" default.
                return A.ToString("0.00");
            }
            set
            {
                // Parsed with the current culture; text that does not parse throws
                // FormatException.
                A = float.Parse(value);
            }
        }

        /// <summary>
        /// Property is used to get and set the value of the U.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public override float U
        {
            get
            {
                // Same rule as A: user value when flagged, otherwise Uw of the linked Otvor, or 0
                // without one.
                if (ChkKorisnickiUnosU)
                {
                    return _u;
                }
                else
                {
                    if (Otvor != null)
                    {
                        return Otvor.Uw;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_u != value)
                {
                    _u = value;
                    // code that is being executed when the value for the property U is changed
                    OnOtvorChanged();
                    // function sets the property has changed - for form refresh
                    Logika.OnPropertyValueChanged();
                    // code that is being executed when the value for the property U is changed
                    OnToplinskiDobitakChanged();
                    // on u get new error description
                    OnErrorsListChange();
                    // update database
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "U"));
                }
            }
        }

        /// <summary>
        /// Property is used to get and set the value of the U in string format.
        /// </summary>
        [DefaultValue("0,00")]
        [DisplayName("U")]
        [Description("Koeficijent prolaska topline otvora [W/m<sup>2</sup>K]")]
        [Category("Sučelja granice")]
        [PropertyOrder(6)]
        [ReadOnly(false)]
        public override string strU
        {
            get
            {
                return U.ToString("0.00");
            }
            set
            {
                // Parsed with the current culture; invalid text throws FormatException.
                U = float.Parse(value);
            }


        }
        #endregion

        #region Error handling

        /// <summary>
        /// Registers the errors this subtype can raise; they start inactive and CheckObjectValidity
        /// switches them.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            ErrorList.AddError("GIZS-04", "Ploština otvora (A) nije definirana!", "", this, CustomErrorType.Error, "", false);
            ErrorList.AddError("GIZS-05", "Koeficijent prolaska topline otvora (U) nije definiran!", "", this, CustomErrorType.Error, "", false);
            ErrorList.AddError("GIZS-06", "Otvor između zona nije definiran!", "", this, CustomErrorType.Error, "", false);
        }

        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            // Exact zero marks A or U as undefined, so a very small but non-zero value passes.
            ErrorList.GetError("GIZS-04").Active = A == 0 ? true : false;
            ErrorList.GetError("GIZS-05").Active = U == 0 ? true : false;
            ErrorList.GetError("GIZS-06").Active = Otvor == null ? true : false;
            // Every error, including those added by the base class, is tagged with the Otvor name
            // so the list shows which opening it concerns.
            foreach (CustomError ce in ErrorList.Lista)
            {
                if (Otvor != null)
                {
                    ce.ErrorSource = Otvor.NazivOtvora;
                }
                else
                {
                    ce.ErrorSource = "";
                }
            }
        }
        #endregion

        #region Event handling functions
        /// <summary>
        /// Function gets notification if there was a change in the PlostinaW on the Otvor
        /// </summary>
        /// <param name="sender">object that called the event</param>
        /// <param name="e">event arguments</param>
        private void OtvorCollection_PlostinaWChanged(object sender, EventArgs e)
        {
            // No sender filter here, so any Otvor's area change triggers a recalculation for every
            // GranicaOtvor.
            OnToplinskiDobitakChanged();
            OnErrorsListChange();
        }

        /// <summary>
        /// Function gets notification if there was a change in the property BrojOtvora on the Otvor
        /// </summary>
        /// <param name="sender">object that called the event</param>
        /// <param name="e">event arguments</param>
        private void OtvorCollection_BrojOtvoraChanged(object sender, EventArgs e)
        {
            OnToplinskiDobitakChanged();
            OnErrorsListChange();
        }
        /// <summary>
        /// Function gets notification if there was a change in Uw in the Otvor.
        /// </summary>
        /// <param name="sender">object that called the event</param>
        /// <param name="e">event arguments</param>
        private void OtvorCollection_UwChanged(object sender, EventArgs e)
        {
            // there can be many changes to the property so we need to pinpoint this Otvor
            if (Otvor == (e as GeneralObjectChangedEventArgs).o)
            {
                OnToplinskiDobitakChanged();
            }
        }
        /// <summary>
        /// Function gets notification if there was a change in the property Zona in the Otvor
        /// </summary>
        /// <param name="sender">object that called the event</param>
        /// <param name="e">event arguments</param>
        private void OtvorCollection_ZonaChanged(object sender, EventArgs e)
        {
            // there can be many changes to the property so we need to pinpoint this Otvor
            if (Otvor == (e as GeneralObjectChangedEventArgs).o)
            {
                // if this Otvor is in neither zone of the GranicaIzmedjuZona then dereference the Otvor
                if (Otvor.Zona != GranicaIzmedjuZona.Zona1 &&
                    Otvor.Zona != GranicaIzmedjuZona.Zona2)
                {
                    // Goes through the property setter, so the cleared link is also saved and
                    // notified.
                    Otvor = null;
                }
            }
        }
        /// <summary>
        /// Function gets notification if the OtvorList has removed the Otvor to which this GranicaOtvor references
        /// </summary>
        /// <param name="sender">object that called the event</param>
        /// <param name="e">event arguments</param>
        private void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // Expects CollectionEventArgs; a removed object that is not an Otvor gives null, which
            // only matches when no Otvor is linked.
            Otvor otvor = (e as CollectionEventArgs).o as Otvor;
            if (Otvor == otvor)
            {
                // Clears the link so the database does not keep the Id of a removed Otvor.
                Otvor = null;
            }
        }
        #endregion
        /// <summary>
        /// OnOtvorChanged is called by the Property Otvor.
        /// </summary>
        public void OnOtvorChanged()
        {
            // Suppressed during application initialisation so loading data does not fire change
            // notifications.
            if (OtvorChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initialize)
            {
                OtvorChanged(this, null);
            }
        }
        #region Helper classes for combo box

        /// <summary>
        /// Defines a custom <c>TypeConverter</c> for UI rendering 
        /// </summary>
        internal class cmbOtvor : StringConverter
        {
            /// <summary>
            /// Restricts the grid editor to the listed values, keeping input in the "Id : name"
            /// form the strOtvor setter parses.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }


            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Assumes the grid edits a single GranicaOtvor whose parent boundary is set.
                GranicaOtvor g = context.Instance as GranicaOtvor;
                GranicaIzmedjuZona gz = g.GranicaIzmedjuZona;
                GranicaGenericCollection ggl = gz.GraniceSucelja;

                Proracuni.Zone.Zona zona1 = gz.Zona1;
                Proracuni.Zone.Zona zona2 = gz.Zona2;
                List<Otvor> otvoriZona1 = OtvorCollection.Instance.GetListByZona(zona1);
                List<Otvor> otvoriZona2 = OtvorCollection.Instance.GetListByZona(zona2);
                // Merges openings of both zones without duplicates, e.g. {1,2} and {2,3} give
                // {1,2,3}.
                List<Otvor> l = new List<Otvor>(otvoriZona1);
                foreach (Otvor otvor in otvoriZona2)
                {
                    if (!otvoriZona1.Contains(otvor))
                    {
                        l.Add(otvor);
                    }
                }

                // Removes openings already used by other interfaces of the same boundary, so an
                // Otvor can be picked only once per boundary.
                if (ggl.Count > 1)
                {
                    for (int i = 0; i < ggl.Count; i++)
                    {
                        GranicaGeneric g1 = ggl[i];
                        if (g1 != g)
                        {
                            // Assumes all sibling interfaces are GranicaOtvor; any other type
                            // gives null here and g2.Otvor throws.
                            GranicaOtvor g2 = g1 as GranicaOtvor;
                            if (g2.Otvor != null)
                            {
                                Otvor otvor = OtvorCollection.Instance.Find(g2.Otvor.Id);
                                if (l.Contains(otvor))
                                {
                                    l.Remove(otvor);
                                }
                            }
                        }
                    }
                }
                string[] s = new string[l.Count];
                for (int i = 0; i < l.Count; i++)
                {
                    // Produces "Id : name", which strOtvor splits at the first colon to recover
                    // the Id.
                    s[i] = l[i].Id.ToString() + " : " + l[i].NazivOtvora;
                }
                return new StandardValuesCollection(s);
            }
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
}
