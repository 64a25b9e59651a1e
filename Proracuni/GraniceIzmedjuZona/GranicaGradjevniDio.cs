/*
 * Links one building element (GradjevniDio) to the interface between two zones and shows it in a
 * property grid. The nested converter builds the dropdown of elements on either zone's interface
 * that no other boundary in the same interface collection already holds. A choice comes back as
 * "Id: Naziv" and is resolved by id. Area and U come from the element unless the user-entry flags
 * pick the stored values; each setter raises change notifications and writes one column to the
 * database. Handlers on the singleton element collection keep the link current when elements
 * change, move zones or are removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Basics;
using DataBase;
using Proracuni.Zone;
using Proracuni.GradjevniDijelovi;


namespace Proracuni.GraniceIzmedjuZona
{
    public class GranicaGradjevniDio : GranicaGeneric
    {
        #region static

        /// <summary>
        /// Vraća standardne vrijednosti.
        /// Služi za formatiranje načina prikaza ComboBoxa vezanega na svojstvo strGradjevniDio
        /// </summary>
        internal class cmbGradjevniDio : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;//ovo omogućava definiranje samo standardnih vrijednosti (unos se zabranjuje)
            }
            /// <summary>
            /// Builds the list as the union of both zones' interface elements, minus those held by
            /// other boundaries. Example: Zona1 gives {3, 5}, Zona2 gives {5, 8}, and another
            /// boundary holds 8, so the result is "3: …" and "5: …".
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Assumes the grid is editing a single GranicaGradjevniDio, whose parent boundary
                // supplies both zones and the sibling boundaries.
                GranicaGeneric gg = context.Instance as GranicaGradjevniDio;
                GranicaIzmedjuZona giz = gg.GranicaIzmedjuZona;
                GranicaGenericCollection ggc = giz.GraniceSucelja;
                Zona Z1 = giz.Zona1;
                Zona Z2 = giz.Zona2;

                List<GradjevniDio> gdlistZona1Suceljezone = GradjevniDioCollection.Instance.GetListSuceljeZoneByZone(Z1);
                List<GradjevniDio> gdlistZona2Suceljezone = GradjevniDioCollection.Instance.GetListSuceljeZoneByZone(Z2);

                List<GradjevniDio> gdlistStandardne = new List<GradjevniDio>(gdlistZona1Suceljezone);

                //iz druge liste u prvu unesi samo onaj iznova koji nema u prvoj
                foreach (GradjevniDio gd in gdlistZona2Suceljezone)
                {
                    if (!gdlistZona1Suceljezone.Contains(gd))
                    {
                        gdlistStandardne.Add(gd);
                    }
                }

                //ovdje treba sada iz tog izbaciti sve one gradjevne dijelove koji su već dodjeljeni u drugim granicama
                if (ggc.Count > 1)
                {
                    // Walks every sibling boundary except the one being edited, so this boundary's
                    // own element stays selectable.
                    for (int i = 0; i < ggc.Count; i++)
                    { //ovdje treba provjeriti je li ovo ista granica kao i ona u kojoj sam
                        GranicaGeneric g = ggc[i];
                        if (g != gg)//samo za razlicite granice
                        {
                            GranicaGradjevniDio ggd = g as GranicaGradjevniDio;
                            if (ggd.GradjevniDio != null)
                            {
                                // Looks the held element up again by Id, so the removal compares
                                // against the collection's own instance.
                                GradjevniDio gdx = GradjevniDioCollection.Instance.Find(ggd.GradjevniDio.Id);
                                if (gdlistStandardne.Contains(gdx))
                                    gdlistStandardne.Remove(gdx);
                            }
                        }
                    }
                }
                // Each entry is "Id: Naziv"; the strGradjevniDio setter takes the Id back from the
                // text before the first colon.
                string[] allValues = new string[gdlistStandardne.Count];
                for (int i = 0; i < gdlistStandardne.Count; i++)
                {
                    allValues[i] = gdlistStandardne[i].Id + ": " + gdlistStandardne[i].Naziv;
                }


                return new System.ComponentModel.TypeConverter.StandardValuesCollection(allValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region Konstruktori
        /// <summary>
        /// Create a boundary under a parent interface, load one by id, or load one from a database
        /// reader row; all three delegate to the base class.
        /// </summary>
        public GranicaGradjevniDio(GranicaIzmedjuZona g)
            : base(g)
        {
        }

        public GranicaGradjevniDio(int Id)
            : base(Id)
        {
        }
        public GranicaGradjevniDio(System.Data.Common.DbDataReader dr)
            : base(dr)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts with no element linked, after the base class sets up its own fields.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();
            _gradjevniDio = null;
        }
        /// <summary>
        /// Hooks the singleton element collection; UnSubscribeEvents removes the same four
        /// handlers, which works because delegates with the same target and method compare equal.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            GradjevniDioCollection.Instance.ProracunUChanged += new EventHandler(GradjevniDioCollection_ProracunUChanged);
            GradjevniDioCollection.Instance.PovrsinaChanged += new EventHandler(GradjevniDioCollection_PovrsinaChanged);
            GradjevniDioCollection.Instance.ZonaChanged += new EventHandler(GradjevniDioCollection_ZonaChanged);
            GradjevniDioCollection.Instance.ObjectRemoved += new EventHandler(GradjevniDioCollection_ObjectRemoved);

        }
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            GradjevniDioCollection.Instance.ProracunUChanged -= new EventHandler(GradjevniDioCollection_ProracunUChanged);
            GradjevniDioCollection.Instance.PovrsinaChanged -= new EventHandler(GradjevniDioCollection_PovrsinaChanged);
            GradjevniDioCollection.Instance.ZonaChanged -= new EventHandler(GradjevniDioCollection_ZonaChanged);
            GradjevniDioCollection.Instance.ObjectRemoved -= new EventHandler(GradjevniDioCollection_ObjectRemoved);
        }
        /// <summary>
        /// Clears the link only when the removed element is the one linked here; the setter then
        /// persists id 0.
        /// </summary>
        private void HandleGradjevniDioRemoval(GradjevniDio gradjevniDio)
        {
            if (GradjevniDio == gradjevniDio)
            {
                GradjevniDio = null;
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// U is computed by the element, so any recalculation must refresh the heat gain and the
        /// error list here.
        /// </summary>
        private void GradjevniDioCollection_ProracunUChanged(object sender, EventArgs e)
        {
            OnToplinskiDobitakChanged();
            OnErrorsListChange();
        }
        private void GradjevniDioCollection_PovrsinaChanged(object sender, EventArgs e)
        {
            OnToplinskiDobitakChanged();
            OnErrorsListChange();
        }
        /// <summary>
        /// When an element moves to another zone, the link is dropped if the element now belongs to
        /// neither zone of this interface.
        /// </summary>
        private void GradjevniDioCollection_ZonaChanged(object sender, EventArgs e)
        {
            if (GradjevniDio != null && GradjevniDio.Zona != GranicaIzmedjuZona.Zona1 && GradjevniDio.Zona != GranicaIzmedjuZona.Zona2)
            {
                GradjevniDio = null;
            }
        }
        private void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // Expects CollectionEventArgs; if the removed object is not a GradjevniDio, null is
            // passed, and the link is cleared only if it equals that.
            HandleGradjevniDioRemoval((e as CollectionEventArgs).o as GradjevniDio);
        }

        #endregion
        
        #region Internal Variables
        GradjevniDio _gradjevniDio;
        #endregion

        #region Properties

        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Građevni dio u granici"; }
        }

        #region CategorySuceljaGranice

        [Description("Građevni dio koji sačinjava sučelje granice između zona.")]
        [ReadOnly(false)]
        [PropertyOrder(2)]
        [DisplayName("Građevni dio")]
        [Category("Sučelja granice")]
        [TypeConverter(typeof(cmbGradjevniDio))]
        [DefaultValue("")]
        public string strGradjevniDio
        {
            // Shows only Naziv, not the "Id: Naziv" form the dropdown uses.
            get 
            {
                if (GradjevniDio != null)
                    return GradjevniDio.Naziv;
                else
                    return "";
            }
            set 
            {
                // "12: Zid" gives colon 2 and id 12, which is then looked up. An empty string
                // clears the link; any other text without a colon is ignored.
                int colon = value.IndexOf(":");
                if (colon < 0)
                {
                    if (value.Length == 0)
                        GradjevniDio = null;
                    return;
                }
                int id = Convert.ToInt32(value.Substring(0, colon));
                GradjevniDio = GradjevniDioCollection.Instance.Find(id); ;
            }
        }
        [Browsable(false)]
        public GradjevniDio GradjevniDio
        {
            get { return _gradjevniDio; }
            set
            {
                // Acts only when the reference changes. It notifies first and then persists
                // IdGradjevniDijelovi, which reads 0 when no element is linked.
                if (_gradjevniDio != value)
                {
                    _gradjevniDio = value;
                    OnGradjevniDioChanged();
                    // The derived A and U follow the element, so the heat gain changes too.
                    OnToplinskiDobitakChanged();
                    Logika.OnPropertyValueChanged();
                    OnOtvorGradjevniDioChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradjevniDijelovi"));
                }

            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdGradjevniDijelovi
        {
            // 0 stands for "no element" in the stored column.
            get 
            {
                if(GradjevniDio != null)
                    return GradjevniDio.Id;
                return 0;
            }
            set
            {
                GradjevniDio = GradjevniDioCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public override float A
        {
            get
            {
                // With user entry on, the stored _a is returned; otherwise the element's Agd, or 0
                // without an element. The setter always stores _a, but the getter ignores it while
                // user entry is off.
                if (ChkKorisnickiUnosA)
                {
                    return _a;
                }
                else
                {
                    if (GradjevniDio != null)
                        return GradjevniDio.Agd;
                    return 0;
                }
            }
            set
            {
                if (_a != value)
                {
                    _a = value;
                    OnGradjevniDioChanged();
                    OnToplinskiDobitakChanged();
                    Logika.OnPropertyValueChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "A"));
                }
            }
        }
        [ReadOnly(false)]
        [Category("Sučelja granice")]
        [DefaultValue("0,00")]
        [DisplayName("A")]
        [Description("Ploština objekta (građevnog dijela ili otvora) [m<sup>2</sup>].")]
        [PropertyOrder(4)]
        public override string strA { get { return string.Format("{0:0.00}", A); } set { A = float.Parse(value); } }

        [DataBase(true)]
        [Browsable(false)]
        public override float U
        {
            get
            {
                // Same rule as A: the stored _u in user-entry mode, otherwise the element's
                // computed U, or 0 without an element.
                if (ChkKorisnickiUnosU)
                {
                    return _u;
                }
                else
                {
                    if (GradjevniDio != null)
                        return GradjevniDio.LogProracunU.U;
                    return 0;
                }
            }
            set
            {
                if (_u != value)
                {
                    _u = value;
                    OnGradjevniDioChanged();
                    Logika.OnPropertyValueChanged();
                    OnToplinskiDobitakChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "U"));
                }
            }
        }
        [PropertyOrder(6)]
        [DefaultValue("0,00")]
        [DisplayName("U")]
        [Description("Koeficijent prolaska topline objekta (građevnog dijela ili otvora) [W/m<sup>2</sup>K]")]
        [ReadOnly(false)]
        [Category("Sučelja granice")]
        public override string strU { get { return string.Format("{0:0.00}", U); } set { U = float.Parse(value); } }
        #endregion

        #endregion
        
        #region InternalEvents
        public event EventHandler GradjevniDioChanged;
        public void OnGradjevniDioChanged()
        {
            // Suppressed while the application is in the KreiranjeZona state; listeners receive
            // null event arguments.
            if (GradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.KreiranjeZona)
                GradjevniDioChanged(this, null);
        }

        #endregion

        #region Error handling

        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            // Registers three inactive errors that CheckObjectValidity switches on and off.
            ErrorList.AddError("GIZS-01", "Ploština građevnog dijela (A) nije definirana!", "", this, CustomErrorType.Error, "", false);
            ErrorList.AddError("GIZS-02", "Koeficijent prolaska topline građevnog dijela (U) nije definiran!", "", this, CustomErrorType.Error, "", false);
            ErrorList.AddError("GIZS-03", "Građevni dio između zona nije definiran!", "", this, CustomErrorType.Error, "", false);
        }
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            // Exact zero comparison: with no element and no user entry, A and U are both 0, so
            // GIZS-01, GIZS-02 and GIZS-03 all become active together.
            ErrorList.GetError("GIZS-01").Active = (A == 0) ? true : false;
            ErrorList.GetError("GIZS-02").Active = (U == 0) ? true : false;
            ErrorList.GetError("GIZS-03").Active = (GradjevniDio == null) ? true : false;

            // Sets the source of every error in the list, including those added by the base class,
            // to the linked element's name, or to empty text without one.
            foreach (CustomError e in ErrorList.Lista)
            {
                if (GradjevniDio != null)
                {
                    e.ErrorSource = GradjevniDio.Naziv;
                }
                else
                {
                    e.ErrorSource = "";
                }
            }
        }
        #endregion
    }
}
