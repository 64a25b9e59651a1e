/*
 * Models a declared opening whose frame type, fill material and U values are entered directly in
 * the property grid, with its own setters writing the changed column straight to the database row.
 * The frame type is held as a TipOkvira object but is reached three ways: the hidden object
 * itself, the persisted IdTipoviOkvira key and the grid's strTipOkvira dropdown, and all three end
 * in the TipOkvira setter. Both a change of the opening type (TipProzoraChange) and
 * RefreshPropertiesReadOnlyAttribute recompute whether the fill-material field is editable and
 * shown. The U-value editors open no dialog of their own; they raise UsePredlozakU so that a
 * subscriber can apply a template.
 */
namespace Proracuni.Otvori
{
    using Basics;
    using DataBase;
    using DataBase.Catalogs;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;

    [TypeConverter(typeof(PropertySorter))]
    public class DeklariraniOtvor : Otvor
    {
        /// <summary>
        /// Current frame type; at setup it is the first entry of TipOkviraCollection.
        /// </summary>
        private TipOkvira _tipOkvira;
        private string _nazivMaterijalaOtvori;

        public DeklariraniOtvor()
        {
        }

        public DeklariraniOtvor(int Id) : base(Id)
        {
        }

        public DeklariraniOtvor(System.Data.Common.DbDataReader dr) : base(dr)
        {
        }

        /// <summary>
        /// Adds this class's handler after the base subscriptions; UnsubscribeEvents removes the
        /// same handler, so the two must stay paired.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            TipProzoraChange += DeklariraniOtvor_TipProzoraChange;
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            TipProzoraChange -= DeklariraniOtvor_TipProzoraChange;
        }

        /// <summary>
        /// Fields are assigned directly here rather than through the setters, so setup raises no
        /// change events and sends no database updates.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();
            _nazivOtvora = "";
            _nazivMaterijalaOtvori = "";
            _tipOkvira = TipOkviraCollection.Instance[0];
            _proracun = 0;
        }

        #region Override properties

        #region Visibility

        /// <summary>
        /// Fixed type name, hidden in the grid and in every project-type view.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName => "Deklarirani otvor";

        #endregion Visibility

        #region Not browsable

        /// <summary>
        /// Setting a different frame type first stores it, then notifies listeners and raises
        /// TipOkviraChanged, and only then writes the IdTipoviOkvira column. The write has to come
        /// after the store because CreateSQLUpdate reads IdTipoviOkvira, which is derived from this
        /// field.
        /// </summary>
        [Browsable(false)]
        public TipOkvira TipOkvira
        {
            get { return _tipOkvira; }
            set
            {
                if (_tipOkvira != value)
                {
                    _tipOkvira = value;
                    OnPropertyValueChanged();
                    OnTipOkviraChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviOkvira"));
                }
            }
        }

        /// <summary>
        /// Persisted key of the frame type. Reading with no frame type gives 0, and writing looks
        /// the id up in TipOkviraCollection and passes the result through the TipOkvira setter,
        /// which also triggers the database update.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviOkvira
        {
            get
            {
                if (TipOkvira != null)
                    return TipOkvira.Id;
                else
                    return 0;
            }
            set
            { TipOkvira = TipOkviraCollection.Instance.Find(value); }
        }

        #endregion Not browsable

        #region Category: Osnovni podaci

        /// <summary>
        /// Grid-facing view of the frame type that carries no DataBase attribute, so it is
        /// persisted only through IdTipoviOkvira.
        /// </summary>
        [Category("01. Osnovni podaci")]
        [PropertyOrder(107)]
        [Description("Materijal okvira promatranog otvora")]
        [DisplayName("Materijal okvira")]
        [DefaultValue("Drvo")]
        [Browsable(true)]
        [TypeConverter(typeof(cmbVrsteOkvira))]
        [ReadOnly(false)]
        public string strTipOkvira
        {
            get 
            {
                if (TipOkvira != null)
                    return TipOkvira.VrstaMaterijala;
                else
                    return ""; 
            }
            // Accepts a plain id or a value of the form "n:…", where n is a 1-based row number in
            // TipoviOkvira. For "3:…", row index 2 is read, its "Id" column becomes the id, and
            // that id is looked up in TipOkviraCollection.
            set
            {
                int id;
                if (value.IndexOf(":") == (-1))
                {
                    id = int.Parse(value);
                }
                else
                {
                    id = Convert.ToInt32(TipoviOkvira.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                TipOkvira = TipOkviraCollection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Fill material, meant for openings without glazing; its read-only state and visibility
        /// follow the opening type.
        /// </summary>
        [Category("01. Osnovni podaci")]
        [PropertyOrder(109)]
        [Description("Materijal ispune otvora. Unosi se kada otvor nema ostakljenja.")]
        [DefaultValue("")]
        [DisplayName("Materijal ispune")]
        [Browsable(true)]
        [DataBase(true)]
        [Hidable(true)]
        [ReadOnly(false)]
        public string NazivMaterijalaOtvori
        {
            get
            {
                return _nazivMaterijalaOtvori;
            }
            // Writes only when the value actually differs, so assigning the same text sends no
            // database update.
            set
            {
                if (_nazivMaterijalaOtvori != value)
                {
                    _nazivMaterijalaOtvori = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivMaterijalaOtvori"));
                }
            }
        }


        #endregion Category: Osnovni podaci

        #region Category: 01.Osnovni podaci

        #region Category: 01. Osnovni podaci


        /// <summary>
        /// The Uw, Ug and Uf overrides only change grid metadata and delegate storage to the base.
        /// Each uses PredlozakUFormEditor, so clicking its editor button raises UsePredlozakU.
        /// </summary>
        [Browsable(true)]
        [PropertyOrder(116)]
        [Description("Koeficijent toplinske provodljivosti otvora [W/m² K]")]
        [Category("01. Osnovni podaci")]
        [Editor(typeof(PredlozakUFormEditor), typeof(UITypeEditor))]
        [ReadOnly(false), DefaultValue("0,00")]
        [DisplayName("Uw")]
        public override string strUw { get => base.strUw; set => base.strUw = value; }

        /// <summary>
        /// The static ReadOnly(true) is overridden at run time by UgReadOnlyAttributeChanges, which
        /// clears isReadOnly.
        /// </summary>
        [Browsable(true)]
        [PropertyOrder(114)]
        [Description("Koeficijent toplinske provodljivosti ostakljenja [W/m² K]")]
        [Category("01. Osnovni podaci")]
        [Editor(typeof(PredlozakUFormEditor), typeof(UITypeEditor))]
        [ReadOnly(true), DefaultValue("0,00")]
        [DisplayName("Ug")]
        public override string strUg { get => base.strUg; set => base.strUg = value; }

        [Browsable(true)]
        [PropertyOrder(112)]
        [Description("Koeficijent prolaska topline kroz okvir otvora.")]
        [Category("01. Osnovni podaci")]
        [Editor(typeof(PredlozakUFormEditor), typeof(UITypeEditor))]
        [ReadOnly(false), DefaultValue("0,00")]
        [DisplayName("Uf")]
        public override string strUf { get => base.strUf; set => base.strUf = value; }

        #endregion Category: 01. Osnovni podaci

        #endregion Category: 01.Osnovni podaci

        #endregion Override properties

        /// <summary>
        /// Does nothing during cumulative editing. Otherwise it applies the base rules first, then
        /// this class's read-only and visibility rules, so that these rules take precedence, and
        /// finally raises the global property-changed notification.
        /// </summary>
        public override void RefreshPropertiesReadOnlyAttribute()
        {
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CumulativeEdit)
            {
                base.RefreshPropertiesReadOnlyAttribute();
                NazivMaterijalaOtvoriReadOnlyAttributeChanges();
                UgReadOnlyAttributeChanges();
                UfReadOnlyAttributeChanges();
                HandlePropertiesVisibility();
                Basics.Logika.OnPropertyValueChanged();
            }
        }

        private void UgReadOnlyAttributeChanges()
        {
            EditAttribute<bool>("strUg", "isReadOnly", false);
        }

        private void UfReadOnlyAttributeChanges()
        {
            EditAttribute<bool>("strUf", "isReadOnly", false);
        }

        /// <summary>
        /// The fill material is shown only when the opening type is not marked as a window.
        /// </summary>
        private void HandlePropertiesVisibility()
        {
            MakePropertyBrowsable(this, "NazivMaterijalaOtvori", !(TipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da));
        }

        #region Events

        /// <summary>
        /// On an opening-type change it re-evaluates whether the fill material is editable, marks
        /// the opening as part of the facade unless it belongs to a greenhouse envelope, and copies
        /// the glazing share from the type.
        /// </summary>
        private void DeklariraniOtvor_TipProzoraChange(object sender, EventArgs e)
        {
            NazivMaterijalaOtvoriReadOnlyAttributeChanges();
            CheckedDioProceljaBool = !TipOtvora.ChkPlastStaklenika;
            UdioOstakljenja = TipOtvora.UdioOstakljenja;
        }

        /// <summary>
        /// The fill material becomes read-only when ChkProzor equals Da, meaning the opening is a
        /// window, and editable otherwise.
        /// </summary>
        private void NazivMaterijalaOtvoriReadOnlyAttributeChanges()
        {
            bool nijeProzor;
            if (_tipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da)
                nijeProzor = false;
            else
                nijeProzor = true;
            EditAttribute<bool>("NazivMaterijalaOtvori","isReadOnly" , !(nijeProzor));
        }

        public event EventHandler UsePredlozakU;
        /// <summary>
        /// Fires only when there are subscribers, the global events flag is on and the application
        /// is not in cumulative edit. The event args are null.
        /// </summary>
        public void OnUsePredlozakU()
        {
            if (UsePredlozakU != null)
            {
                var globals = SharedGlobals.Instance;
                if (globals.GlobalEventsFlag)
                {
                    if (globals.ApplicationState != SharedGlobals.AppState.CumulativeEdit)
                        UsePredlozakU(this, null);
                }
            }

        }

        public event EventHandler TipOkviraChanged;
        /// <summary>
        /// Uses the same three guards as OnUsePredlozakU, so a frame change made during cumulative
        /// edit or with global events off updates the object and the database silently.
        /// </summary>
        void OnTipOkviraChange()
        {
            if (TipOkviraChanged != null)
            {
                var globals = SharedGlobals.Instance;
                if (globals.GlobalEventsFlag)
                {
                    if (globals.ApplicationState != SharedGlobals.AppState.CumulativeEdit)
                        TipOkviraChanged(this, null);
                }

            }
        }
        #endregion

        #region CUSTOME TYPE CONVERTERS

        /// <summary>
        /// Dropdown converter for strTipOkvira. The list is re-read from TipOkviraCollection every
        /// time the grid asks for it.
        /// </summary>
        internal class cmbVrsteOkvira : StringConverter
        {
            // Sets the return value of the drop-down box to be exclusive of user input so that only items in the list box can be selected.
            // In other words, the user cannot type something into the drop-dpwn box that is not in the list box.
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            // This method populates the drop-down combobox in property editor.
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrsteOkvira = TipOkviraCollection.Instance.GetIndexedColumn("VrstaMaterijala");
                return new StandardValuesCollection(vrsteOkvira);
            }

            // Sets the return value of the GetStandardValues() method to indicate that the list of items in the combobox is exhaustive.
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
        
        #region FormEditors   

        /// <summary>
        /// A modal editor that leaves the value unchanged, because the base EditValue returns the
        /// incoming value.
        /// </summary>
        public class FormEditor : UITypeEditor
        {
            //UITypeEditor method override
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            //UITypeEditor method override
            public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                return base.EditValue(context, provider, value);
            }
        }

        /// <summary>
        /// Editor used by the U-value properties of this class.
        /// </summary>
        public class PredlozakUFormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            /// <summary>
            /// Raises UsePredlozakU on the edited opening and then returns the value unchanged; any
            /// new value has to come from what the subscriber sets on the object.
            /// </summary>
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                var ownerObject = context.Instance as DeklariraniOtvor;
                ownerObject.OnUsePredlozakU();
                return base.EditValue(context, provider, value);
            }
        }

        #endregion


    }
}
