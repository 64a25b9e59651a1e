/*
 * Extends the building-element class with air-cavity and inverted-roof inputs, the lazily created
 * U-value, dynamic and diffusion calculation objects, the layer collection, and helpers for area,
 * thickness and transmission loss. Most settable properties share one pattern: when the value
 * really changes, the setter updates the backing field, signals Logika, raises the matching
 * recalculation event and writes just that column back through ManageDB. String properties with a
 * display name are the property-grid face of hidden typed or id properties, and they convert
 * between text such as "Da"/"Ne" and those values. AzurirajProracune runs the recalculation in a
 * fixed order, and the ReadOnlyAttributeChanges methods lock or unlock grid fields to match the
 * current flags.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;

using Basics;

using DataBase;
using DataBase.Shared;

using Proracuni.Zone;
using Proracuni.ProjectNew;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.GradjevniDijelovi
{
	public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
	{
        #region ZracnaSupljinaSlika

        /// <summary>
        /// Selected air-cavity picture; the air cavity itself and its ΔU are read through it. The
        /// equality check keeps assigning the same object from raising events or issuing an SQL
        /// update.
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public ZracnaSupljinaSlika ZracnaSupljinaSlika {
            get {
                return _zracnaSupljinaSlika;
            }
            set {
                // Reference comparison: only a different object (including null) starts the
                // notify, recalc and persist chain.
                if (_zracnaSupljinaSlika != value) {
                    _zracnaSupljinaSlika = value;
                    Logika.OnPropertyValueChanged();
                    OnProracunZracnihSupljinaChanged();
                    // Persists under the id column, because the stored value is this picture's id,
                    // as returned by IdZracneSupljineSlike.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZracneSupljineSlike"));
                }
            }
        }

        #endregion
        
        #region IdZracneSupljineSlike

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [DataBase(true)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        public int IdZracneSupljineSlike {
            // Null picture maps to 0, so 0 is the stored form of "no air cavity".
            get {
                if (ZracnaSupljinaSlika != null) {
                    return ZracnaSupljinaSlika.Id;
                } else {
                    return 0;
                }
            }
            // Goes through the object property rather than the field, so setting an id gets the
            // same change check, events and database update as setting the picture.
            set {
                ZracnaSupljinaSlika = ZracnaSupljinaSlikaCollection.Instance.Find(value);
            }
        }
        
        #endregion

        #region ZracnaSupljina

        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [SlobodnostojeceVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        public ZracnaSupljina ZracnaSupljina {
            // Derived only; there is no stored air cavity apart from the selected picture, so it
            // is null whenever no picture is selected.
            get {
                if (ZracnaSupljinaSlika != null) {
                    return ZracnaSupljinaSlika.ZracnaSupljina;
                }
                return null;
            }
        }

        #endregion
   
        #region strZracnaSupljina

        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [Tag("Zračna šupljina")]
        [Description("Odabir vrste zračnih šupljina unutar građevnog dijela.")]
        [Category("07. Zračne šupljine")]
        [DisplayName("Zračna šupljina")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        public string strZracnaSupljina {
            // Empty text rather than null when nothing is selected, so the grid shows an empty
            // cell.
            get {
                if (ZracnaSupljina != null) {
                    return ZracnaSupljina.Opis;
                } else {
                    return "";
                }
            }
        }

        #endregion

        #region strDeltaU

        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [Tag("Delta U")]
        [Description("Korekcijska vrijednost za zračnu šupljinu.")]
        [Category("07. Zračne šupljine")]
        [DisplayName("ΔU")]
        [DefaultValue("0.00")]
        [ReadOnly(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        public string strDeltaU {
            // Takes the already formatted ΔU text from the air cavity; empty when no cavity is
            // selected.
            get {
                if (ZracnaSupljina != null) {
                    return ZracnaSupljina.StrDeltaU;
                } else {
                    return "";
                }
            }
        } 
        #endregion

        #region ObrnutiKrovovi

        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [DataBase(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        public int ObrnutiKrovovi {
            // Stored flag for the inverted-roof correction: 0 means off and any other value means
            // on.
            get {
                return _obrnutiKrovovi;
            }
            set {
                if (_obrnutiKrovovi != value) {
                    // The read-only flags of the three inverted-roof fields are updated before the
                    // change is announced, so listeners that refresh the grid already see the new
                    // editable state.
                    _obrnutiKrovovi = value;
                    ObrnutiKrovoviReadOnlyAttributeChanges();
                    Logika.OnPropertyValueChanged();
                    OnProracunObrnutihKrovovaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ObrnutiKrovovi"));
                }
            }
        }
        #endregion

        #region ObrnutiKrovoviBool

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public bool ObrnutiKrovoviBool {
            // Any non-zero stored value reads as true, not just 1.
            get {
                if (ObrnutiKrovovi == 0) return false;
                return true;
            }
            set {
                // Normalises true to 1 and false to 0 before writing. The comparison stops a
                // stored value such as 2 from being rewritten when true is assigned again.
                int obrnuto;
                if (value == false) obrnuto = 0;
                else obrnuto = 1;
                if (ObrnutiKrovovi != obrnuto) {
                    ObrnutiKrovovi = obrnuto;
                }
            }
        }
        #endregion
        #region strObrnutiKrovovi

        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [HidableAttribute(true)]
        [DisplayName("Obrnuti krovovi")]
        [Description("Pokazuje da li treba računati korekciju za obrnute krovove (Annex D).")]
        [DefaultValue("Ne")]
        [Category("08. Obrnuti krovovi")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(true)]
        [EnergetskiCertifikatVisible(false)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        public string strObrnutiKrovovi {
            // Maps the flag to the "Da"/"Ne" text offered by the cmbBool converter.
            get {
                if (ObrnutiKrovoviBool) {
                    return "Da";
                } else {
                    return "Ne";
                }
            }
            // Any text other than exactly "Da" (case-sensitive) counts as "Ne", so an empty string
            // switches the correction off.
            set {
                bool valueBool;
                if (value == "Da") valueBool = true;
                else valueBool = false;
                ObrnutiKrovoviBool = valueBool;
            }
        }

        #endregion

        #region GradKolicinaOborina

        /// <summary>
        /// Reference station with precipitation data for the inverted-roof correction. KolicinaKise
        /// is read from it, and a change raises the inverted-roof recalculation.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public GradKolicinaOborina GradKolicinaOborina {
            get {
                return _gradKolicinaOborina;
            }
            set {
                if (_gradKolicinaOborina != value) {
                    _gradKolicinaOborina = value;
                    Logika.OnPropertyValueChanged();
                    OnProracunObrnutihKrovovaChanged();
                    // The column name differs from the property name; the stored value is the
                    // station's IdGradovi.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradoviKolicinaOborina"));
                }
            }
        }
        
        #endregion

        #region IdGradoviKolicinaOborina

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [DataBase(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public int IdGradoviKolicinaOborina {
            // 0 stands for "no station", in the same way as IdZracneSupljineSlike.
            get {
                if (GradKolicinaOborina != null) {
                    return GradKolicinaOborina.IdGradovi;
                } else {
                    return 0;
                }
            }
            // Looks the station up by its IdGradovi and routes through the typed setter, so the
            // change check, events and persist all apply.
            set {
                GradKolicinaOborina = GradKolicinaOborinaCollection.Instance.Find(value);
            }
        }       
        
        #endregion
        #region strGradKolicinaOborina
        
        [EnergetskiCertifikatVisible(false)]
        [DisplayName("Referentna postaja")]
        [Description("Referentna postaja za količinu oborina. Odabrati referentnu postaju najbližu lokaciji objekta.")]
        [DefaultValue("")]
        [Category("08. Obrnuti krovovi")]
        [TypeConverter(typeof(cmbGradoviKolicinaOborina))]
        [ReadOnly(true)]
        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [HidableAttribute(true)]
        public string strGradKolicinaOborina {
            // Shows the station's city name, or empty text when no station is set.
            get {
                if (GradKolicinaOborina != null) {
                    return GradKolicinaOborina.Grad.NazivGrada;
                }
                return "";
            }
            // Expects the text chosen in the combo to start with the numeric id followed by a
            // colon; for "12:" followed by the name, Substring(0, 2) gives "12" and the station
            // with id 12 is looked up.
            set {
                int idx = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GradKolicinaOborina = GradKolicinaOborinaCollection.Instance.Find(idx);
            }
        }
        #endregion
        #region FxFaktor

        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [DataBase(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public float FxFaktor {
            // Run-off factor fx used in the inverted-roof correction; its grid default is 0,04.
            get {
                return _fxFaktor;
            }
            set {
                // Plain float equality; only a different value triggers the notify, recalc and
                // persist chain.
                if (_fxFaktor != value) {
                    _fxFaktor = value;
                    Logika.OnPropertyValueChanged();
                    OnProracunObrnutihKrovovaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "FxFaktor"));
                }
            }
        }
        #endregion
        #region strFxFaktor
        
        [ReadOnly(true)]
        [HidableAttribute(true)]
        [DisplayName("fx")]
        [Description("Faktor otjecanja kojim je dan udio veličine p (srednja vrijednost količine oborina) koji je prošao do hidroizolacijske membrane. Za slučaj toplinske izolacije u jednom sloju iznad hidroizolacijske mebrane i mehaničkom zaštitom kao šljunak, fx = 0,04. Niže vrijednosti se uzimaju obzir za konstrukcije krovova koje imaju manje drenaže (odvodnju) kroz toplinsku izolaciju.")]
        [Info("Za slučaj toplinske izolacije u jednom sloju iznad hidroizolacijske mebrane i mehaničkom zaštitom kao šljunak, fx = 0,04. Niže vrijednosti se uzimaju obzir za konstrukcije krovova koje imaju manje drenaže (odvodnju) kroz toplinsku izolaciju.")]
        [DefaultValue("0,04")]
        [Category("08. Obrnuti krovovi")]
        [TypeConverter(typeof(cmbFaktorFx))]
        [SlobodnostojeceVisible(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        public string strFxFaktor {
            get {
                // Always two decimals; 0.04f shows as "0.04" or "0,04", depending on the current
                // culture's decimal separator.
                return String.Format("{0:0.00}", _fxFaktor);
            }
            set {
                // Parsing uses the current culture. Text that fails to parse leaves FxFaktor
                // unchanged and raises nothing, instead of resetting it to the initial 0.
                float parsedValue = 0;
                if (float.TryParse(value, out parsedValue)) {
                    FxFaktor = parsedValue;
                } 
            }
        }
        #endregion
        #region KolicinaKise
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public float KolicinaKise {
            // Mean precipitation p of the selected station; 0 when no station is selected, so the
            // grid then shows "0.00".
            get {
                if (GradKolicinaOborina != null)
                    return GradKolicinaOborina.P;
                else return 0;
            }
        }

        #endregion
        #region StrKolicinaKise
        
        [GlavniProjektVisible(true)]
        [HidableAttribute(true)]
        [DisplayName("Količina oborina (p)")]
        [Description("Srednja vrijednost količine oborina tijekom razdoblja grijanja, relevantna za određenu lokaciju [mm/dan].")]
        [DefaultValue("0.00")]
        [Category("08. Obrnuti krovovi")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        public string strKolicinaKise {
            // Display-only; the value follows the station and can't be edited directly.
            get {
                return String.Format("{0:0.00}", KolicinaKise);
            }
        }
        #endregion

        #region U
        
        [DisplayName("Proračun U")]
        [Description("Proračun toplinske provodljivosti U.")]
        [Category("09. Proračuni")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Editor(typeof(ProracunUFormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ProracunVlaznostiConverter))]
        [EnergetskiCertifikatVisible(true)]
        [IdejniProjektVisible(true)]
        [HidableAttribute(true)]
        [GlavniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        public LogProracunU LogProracunU {
            // Created on first access and kept after that; it has no setter, so the same
            // calculation object lives as long as this element.
            get {
                if (_logProracunU == null) {
                    _logProracunU = new LogProracunU(this);
                }
                return _logProracunU;
            }
        }         
        #endregion
        #region Dink

        [DisplayName("Dinamičke karakteristike")]
        [HidableAttribute(true)]
        [Browsable(true)]
        [Description("Proračun dinamičkih karakteristika.")]
        [Category("09. Proračuni")]
        [ReadOnly(false)]
        [Editor(typeof(ProracunDinKFormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ProracunVlaznostiConverter))]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        public LogProracunDinK LogProracunDinK {
            // Created on first access like LogProracunU. The private setter lets this class
            // replace or clear the instance, and a null set here is recreated on the next read.
            get {
                if (_logProracunDinK == null)
                    _logProracunDinK = new LogProracunDinK(this);
                return _logProracunDinK;
            }
            private set {
                if (_logProracunDinK != value) {
                    _logProracunDinK = value;
                }
            }
        }
        #endregion

        [Description("Proračun difuzije.")]
        [IdejniProjektVisible(false)]
        [DisplayName("Proračun difuzije")]
        [Category("09. Proračuni")]
        [SlobodnostojeceVisible(false)]
        [Editor(typeof(ProracunDifuzijeFormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ProracunVlaznostiConverter))]
        [Browsable(false)]
        [HidableAttribute(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [ReadOnly(false)]
        [StambeneNestambeneVisible(false)]
        public LogProracunDifuzije LogProracunDifuzije {
            // Lazily created with this element as owner; hidden in the grid but always available
            // to AzurirajProracune.
            get {
                if (_logProracunDifuzije == null) {
                    _logProracunDifuzije = new LogProracunDifuzije(this);
                }
                return _logProracunDifuzije;
            }
            private set {
                if (_logProracunDifuzije != value) {
                    _logProracunDifuzije = value;
                }
            }
        }

		#region Slojevi

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public SlojCollection Slojevi {
            // The collection and its six event subscriptions are created together on first access,
            // so handlers are attached exactly once per created instance.
            get {
                if (_slojevi == null) {
                    _slojevi = new SlojCollection(this);
                    _slojevi.RedoslijedChanged += new EventHandler(Slojevi_RedoslijedChanged);
                    _slojevi.ToplinskiOtporChanged += new EventHandler(Slojevi_ToplinskiOtporChanged);
                    _slojevi.VisualChange += new EventHandler(Slojevi_VisualChange);
                    _slojevi.PlosnaMasaChanged += new EventHandler(Slojevi_PlosnaMasaChanged);
                    _slojevi.DebljinaChanged += new EventHandler(Slojevi_DebljinaChanged);
                    _slojevi.ErrorsListChanged += new EventHandler(Slojevi_ErrorsListChanged);
                } 
                return _slojevi;
            }
            // Assigning through here skips the subscriptions made in the getter, so a collection
            // set this way raises no handlers in this class.
            private set {
                _slojevi = value;
            }
        }
        #endregion

        #region GetZona

        /// <summary>
        /// Linear search of the global zone collection by id; returns the first match, or null when
        /// no zone has that id.
        /// </summary>
        private Zona GetZona(int id) {
			foreach (Zona zona in ZonaCollection.Instance) {
				if (zona.Id == id) { 
					return zona;
				}
			}
			return null;
		}
        #endregion
        #region AzurirajProracune

        /// <summary>
        /// Recomputes every calculation for this element. With full calculation on, surface mass,
        /// resistance, U and thickness are refreshed. In certificate projects without full
        /// calculation, only resistance and U are refreshed from the existing data.
        /// </summary>
        public void AzurirajProracune()
        {
            if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun)
            {
                // Surface mass and resistance are refreshed before AzurirajU, since U is taken
                // from the current resistance.
                this.LogProracunU.AzurirajPlosnuMasu();
                this.LogProracunU.AzurirajOtporGradjevnogDijela();            
                this.LogProracunU.AzurirajU();
                AzurirajDebljinu();
            }
            else if(logNewProject.Instance.VrstaProjekta.ChkCertifikat)
            {
                this.LogProracunU.AzurirajOtporGradjevnogDijela();
                this.LogProracunU.AzurirajU();
            }
           
            // Diffusion runs only when full calculation is on, the diffusion object says it is
            // needed and diffusion is possible. In every other case it is reset to its disabled
            // state, so old results aren't left in place.
            if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun && this.LogProracunDifuzije.PotrebnoRacunati && this.LogProracunDifuzije.DifuzijaMoguca)
            {
                this.LogProracunDifuzije.AzurirajInterneTablice();
                this.LogProracunDifuzije.AzurirajProracunDifuzije();            
            }
            else
            {
                this.LogProracunDifuzije.InicijalizirajOnemoguceniProracun();
            }

            // Dynamic characteristics are computed only with full calculation; otherwise their
            // previous state stays as it is.
            if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun)
            {
                this.LogProracunDinK.AzurirajProracunDink();
            }

            // Validity is checked after all recalculations, so errors reflect the new results
            // before the error list is refreshed.
            CheckObjectValidity();
            ErrorList.RefreshListProperties();
        }
        #endregion


		#region AddSloj

        /// <summary>
        /// Adds one new empty layer at the end of the collection; in certificate projects it does
        /// nothing and raises no event.
        /// </summary>
        public void AddSloj()
		{
            if (!logNewProject.Instance.VrstaProjekta.ChkCertifikat)
            {
                Sloj sl = new Sloj(this);
                Slojevi.Add(sl);

                OnSlojAdded();
            }
		}

		#endregion


		#region RemoveSloj
		
		/// <summary>
		/// Order matters: the layer leaves the collection before it is disposed, and the visual,
		/// removal and calculation events fire last, so listeners see the collection without it.
		/// </summary>
		public void RemoveSloj(Sloj sloj)
		{
			Slojevi.Remove(sloj);
            sloj.Dispose(sloj);
            OnVisualChange(false);
            OnSlojRemoved();
            OnProracunChange();
		}

		#endregion

        #region ToString
		
        /// <summary>
        /// The element's name is what lists and combo boxes show.
        /// </summary>
        public override string ToString () {
			return Naziv;
		}

        #endregion


        #region IzracunAgd

        /// <summary>
        /// Total area: with orientations it is the sum of the eight orientation areas; otherwise it
        /// is the single Agd value. For example 10 + 5 with all others 0 gives 15.
        /// </summary>
        private float IzracunAgd() {
            float Agd = 0;
            if (VrstaGradjevnogDijela.ChkImaOrijentacije) {
                Agd = AgdI + AgdJ + AgdJI + AgdJZ + AgdS + AgdSI + AgdSZ + AgdZ;
            } else {
                Agd = this.Agd;
            }
            return Agd;
        }
        #endregion

        #region Izracunaj_Af

        /// <summary>
        /// Cross-section area of a circle with the given diameter after dividing it by 1000. For 10
        /// the diameter becomes 0.01, the radius 0.005, and the area π·0.000025 ≈ 7.85e-5.
        /// </summary>
        public float Izracunaj_Af (float promjer) {

            float valueAf = 0;
            float promjerM = 0;

            promjerM = promjer / 1000;
            valueAf = (float)((promjerM / 2) * (promjerM / 2) * Math.PI);
            return valueAf;

        } 
        #endregion
        #region IzracunPovrsinaPresjekaNosaca

        /// <summary>
        /// Same circle area from PromjerNosaca; a zero diameter returns 0 at once without
        /// computing.
        /// </summary>
        public float IzracunPovrsinaPresjekaNosaca () {

            float valueAf = 0;
            float promjerM = 0;
            if (PromjerNosaca != 0) {
                promjerM = PromjerNosaca;
                promjerM = promjerM / 1000;
                valueAf = (float)((promjerM / 2) * (promjerM / 2) * Math.PI);
            }
            return valueAf;
        }
        #endregion



        #region PropertiesReadOnlyAttributeChanges

        /// <summary>
        /// Both epsilon fields are editable only while the stored epsilon flag is non-zero.
        /// </summary>
        private void EpsilonReadOnlyAttributeChanges() {
            bool value;
            if (_chkEpsilon == 0) value = false;
            else value = true;

            EditAttribute<bool>("strEpsilonVanjski", "isReadOnly", !value);
            EditAttribute<bool>("strEpsilonUnutarnji", "isReadOnly", !value);

        }

        /// <summary>
        /// The two edge-effect dimensions are unlocked only while the edge-effect flag is non-zero.
        /// </summary>
        private void IstakaReadOnlyAttributeChanges() {
            bool value;
            if (_chkIstaka == 0) value = false;
            else value = true;

            EditAttribute<bool>("strIstakaA", "isReadOnly", !value);
            EditAttribute<bool>("strIstakaAp", "isReadOnly", !value);
        }

        /// <summary>
        /// Station, fx and precipitation fields are locked while the inverted-roof flag is 0;
        /// called from the ObrnutiKrovovi setter and from the general refresh.
        /// </summary>
        private void ObrnutiKrovoviReadOnlyAttributeChanges() {
            bool value;
            if (_obrnutiKrovovi == 0) value = false;
            else value = true;

            EditAttribute<bool>("strGradKolicinaOborina", "isReadOnly", !value);
            EditAttribute<bool>("strFxFaktor", "isReadOnly", !value);
            EditAttribute<bool>("strKolicinaKise", "isReadOnly", !value);
        }


        /// <summary>
        /// Locks each optional feature the selected element type does not support and, for most of
        /// them, also resets its value to "Ne". Those assignments go through the normal setters, so
        /// they can raise events and write to the database.
        /// </summary>
        private void VrstaGradjevnogDijelaReadOnlyAttributeChanges() {
            #region TIP-LE
            EditAttribute<bool>("strTiple", "isReadOnly", !_vrstaGradjevnogDijela.ChkTiple);
            if (!_vrstaGradjevnogDijela.ChkTiple) strTiple = "Ne";
            #endregion

            #region ISTAKE "EDGE EFFECTS"
            EditAttribute<bool>("strChkIstaka", "isReadOnly", !_vrstaGradjevnogDijela.ChkIstaka);
            if (!_vrstaGradjevnogDijela.ChkIstaka) strChkIstaka = "Ne";
            #endregion

            #region NOSAČI
            EditAttribute<bool>("strNosaci", "isReadOnly", !_vrstaGradjevnogDijela.ChkNosaci);
            if (!_vrstaGradjevnogDijela.ChkNosaci) strNosaci = "Ne";
            #endregion

            #region ZRAČNE ŠUPLJINE

            // Only the lock changes here; a chosen air cavity stays selected even when the type
            // doesn't allow cavities.
            EditAttribute<bool>("strZracnaSupljina", "isReadOnly", !_vrstaGradjevnogDijela.ChkSupljine);
            #endregion

            #region OBRNUTI KROVOVI
            EditAttribute<bool>("strObrnutiKrovovi", "isReadOnly", !_vrstaGradjevnogDijela.ChkAnnexD);
            if (!_vrstaGradjevnogDijela.ChkAnnexD) strObrnutiKrovovi = "Ne";

            #endregion

            #region AGD
            // The single area field and the eight orientation fields are mutually exclusive: with
            // orientations strAgd is locked and the orientation fields are open, and the reverse
            // without them.
            EditAttribute<bool>("strAgd", "isReadOnly", _vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdI", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdZ", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdS", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdJ", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdSI", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdSZ", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdJI", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            EditAttribute<bool>("strAgdJZ", "isReadOnly", !_vrstaGradjevnogDijela.ChkImaOrijentacije);
            // The slope angle is locked for flat roofs.
            EditAttribute<bool>("strKutNagiba", "isReadOnly", _vrstaGradjevnogDijela.ChkRavniKrov);

            #endregion
        }

        /// <summary>
        /// All fastener-detail fields are unlocked together while the fastener flag is non-zero and
        /// locked together when it is 0.
        /// </summary>
        private void TipleReadOnlyAttributeChanges() {
            bool value;
            if (_tiple == 0) value = false;
            else value = true;

            EditAttribute<bool>("strBrojTipli", "isReadOnly", !value);
            EditAttribute<bool>("strPromjerTiple", "isReadOnly", !value);
            EditAttribute<bool>("strTipTiple", "isReadOnly", !value);
            EditAttribute<bool>("strAlfaKoeficijentTiple", "isReadOnly", !value);
            EditAttribute<bool>("strPlostinaPresjekaSpojnice", "isReadOnly", !value);
            EditAttribute<bool>("StrD_0", "isReadOnly", !value);
            EditAttribute<bool>("StrD_1", "isReadOnly", !value);
        }

        /// <summary>
        /// Support-detail fields follow the support flag in the same way as the fastener fields.
        /// </summary>
        private void NosaciReadOnlyAttributeChanges() {
            bool value;
            if (_nosaci == 0) value = false;
            else value = true;

            EditAttribute<bool>("strBrojNosaca", "isReadOnly", !value);
            EditAttribute<bool>("strPromjerNosaca", "isReadOnly", !value);
            EditAttribute<bool>("strTipNosaca", "isReadOnly", !value);
            EditAttribute<bool>("strAlfaKoeficijentNosaca", "isReadOnly", !value);
            EditAttribute<bool>("strPlostinaPresjekaNosaca", "isReadOnly", !value);

        }

        /// <summary>
        /// The internal temperature field can be edited only while user input of it is enabled.
        /// </summary>
        private void KorisnickiUnosTiChanges() {
            EditAttribute<bool>("strTi", "isReadOnly", !ChkKorisnickiTi);
        }

        #endregion

        #region Istaka

        /// <summary>
        /// Validates a new edge dimension A. An unchanged value is rejected. If both A and Ap are
        /// still 0, any value is accepted; otherwise it must be larger than Ap. With Ap = 0.2, 0.3
        /// passes and 0.1 fails.
        /// </summary>
        private bool IsValidIstakaA(float value) {

            bool validValue = false;
            if (this._istakaA != value) {
                if (_istakaA == 0 && _istakaAp == 0) {
                    validValue = true;
                } else {
                    if (value > _istakaAp) {
                        validValue = true;
                    }
                }
            }
            return validValue;
        }

        /// <summary>
        /// Validates a new Ap: an unchanged value is rejected, and A must already be positive and
        /// larger than it. With A = 0.5, 0.2 passes and 0.6 fails; with A = 0, every value fails.
        /// </summary>
        private bool IsValidIstakaAp(float value) {

            bool validValue = false;
            if (this._istakaAp != value) {
                if (_istakaA > 0 && _istakaA > value) {
                    validValue = true;
                }
            }
            return validValue;
        }
        #endregion

        #region RefreshPropertiesReadOnlyAttribute

        /// <summary>
        /// Reapplies every read-only and visibility rule for the grid. It is skipped while global
        /// events are off or the application is still initializing, so loading doesn't fire the
        /// setters and resets it calls.
        /// </summary>
        public void RefreshPropertiesReadOnlyAttribute() {
            if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing) {
                // The element-type rules run first, because they may reset feature flags such as
                // the inverted-roof flag that the later methods read.
                VrstaGradjevnogDijelaReadOnlyAttributeChanges();
                ObrnutiKrovoviReadOnlyAttributeChanges();
                EpsilonReadOnlyAttributeChanges();
                LogProracunDifuzije.NacinPovrsinskeVlaznostiReadOnlyAttributeChanges();
                LogProracunDifuzije.LightweightReadOnlyAttributeChanges();

                IstakaReadOnlyAttributeChanges();
                TipleReadOnlyAttributeChanges();
                NosaciReadOnlyAttributeChanges();
                KorisnickiUnosTiChanges();

                HandleVrstaProjektaPropertiesVisibility();
                HandlePovrsinaPropertiesVisibility();
                HandleOtherPropertiesVisibility();
                Basics.Logika.OnPropertyValueChanged();

            }
        }
        #endregion


        #region IzracunDebljine

        /// <summary>
        /// Sum of all layer thicknesses in the collection; an empty collection gives 0.
        /// </summary>
        private float IzracunDebljine() {

            float Debljina = 0;

            foreach (Sloj sloj in Slojevi) {
                Debljina += sloj.Debljina;
            }

            return Debljina;
        }

        #endregion
        #region AzurirajDebljinu

        /// <summary>
        /// Writes the summed thickness only when full calculation is on; otherwise Debljina keeps
        /// its current value.
        /// </summary>
        public void AzurirajDebljinu() {
            if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun) {
                Debljina = IzracunDebljine();
            }
        }
        #endregion



        #region GetPovrsinaByOrijentacija

        /// <summary>
        /// Picks the area for orientation ids 1 to 8 (1 gives AgdI, 2 AgdZ, and so on up to 8
        /// AgdJZ). Any other id returns 0.
        /// </summary>
        public float GetPovrsinaByOrijentacija(Orijentacija orijentacija) {
            float value = 0.0f;
            switch (orijentacija.Id) {
                case 1:
                    value = AgdI;
                    break;
                case 2:
                    value = AgdZ;
                    break;
                case 3:
                    value = AgdS;
                    break;
                case 4:
                    value = AgdJ;
                    break;
                case 5:
                    value = AgdSI;
                    break;
                case 6:
                    value = AgdSZ;
                    break;
                case 7:
                    value = AgdJI;
                    break;
                case 8:
                    value = AgdJZ;
                    break;
            }
            return value;
        }

        #endregion


        #region IzracunTransmisijskiGubitak

        /// <summary>
        /// Transmission loss U·A, using the stored Agd rather than the orientation sum. When the
        /// zone's thermal-bridge correction is not calculated in detail, its coefficient is added
        /// to U: with U = 0.3, coefficient 0.05 and A = 20, the result is 7.0 instead of 6.0.
        /// </summary>
        public float IzracunTransmisijskiGubitak() {
            float trGubitak = 0;
            float valueU = 0;
            float valueA = 0;
            float valueKTM = Zona.KorekcijaToplinskihMostova.Koeficijent;

            valueU = LogProracunU.U;
            valueA = Agd;
            if (Zona.KorekcijaToplinskihMostova.ChkProracun) {
                trGubitak = valueU * valueA;
            } else {
                trGubitak = (valueU + valueKTM) * valueA;
            }
            return trGubitak;
        }

        #endregion
    }// end of class - GradjevniDio
}
