/*
 * Abstract base for a refrigeration generator whose settings are persisted to a database and
 * edited through component-model property attributes. A setter that changes a value typically
 * raises change notifications and then writes an SQL UPDATE for the matching column through
 * ManageDB. The condenser settings are the condenser type, the circuit type and the damper option.
 * Together they select the record that supplies q_cond_el, and choosing a condenser type resets
 * the other two to their defaults. Protected helpers compute condenser power and monthly auxiliary
 * energy for derived classes, which override AzurirajProracun, EER and PLV_AV. Both calculation
 * events are raised only outside initialization and while the global events flag is set.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav.GViK;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    [TypeConverterAttribute(typeof(PropertySorter))]
    public abstract class GeneratorHladenjaGeneric : Logika, IDatabaseObject
    {

		#region Konstante

		/// <summary>
		/// The numeric prefixes fix the order in which categories appear when they are sorted by
		/// name. Two categories share the "04." prefix.
		/// </summary>
		protected const string catOsnovniPodaci = "01. Osnovni podaci";
        protected const string catUlazniPodaci = "02. Ulazni podaci";
        protected const string catEER = "03. Faktor energetske učinkovitosti EER";
        protected const string catOpterecenje = "04. Faktor djelomičnog opterećenja";
        protected const string catToplinskiFaktorHladenja = "04. Toplinski faktor hlađenja";
        protected const string catKondenzator = "04.1. Kondenzator";
        protected const string catRezultati = "05. Rezultati";
        #endregion
        #region Enumeracija

        /// <summary>
        /// Values are given explicitly from 1, so 0 is not a member of this enumeration.
        /// </summary>
        public enum VrstaEkspanzije
        {
            Direktna = 1,
            Indirektna = 2
        }

        #endregion //Enumeracija

        #region Instance Varijable

        /// <summary>
        /// Each array has twelve elements, one per month. The getters below return these same
        /// instances, so a caller writing into a returned array changes this object's data.
        /// </summary>
        private double[] _q_C_gen_in_m = new double[12];
        private double[] _q_C_gen_out_m = new double[12];
        private double[] _q_C_gen_ls_m = new double[12];
        private double[] _q_C_H_gen_in_m = new double[12];
        private double[] _q_C_gen_rbl_m = new double[12];
		

		// Uvijek
		protected int _id;
        protected string _naziv;
        protected PodsustavProizvodnjeHladenja _podsustavProizvodnjeHladenja;
        protected double _Q_C_gen_in;
        protected double _Q_C_gen_out;
        protected double _Q_C_gen_ls;
        protected double _Q_C_H_gen_in;
        protected double _Fi_C_gen;
        protected double _Q_C_gen_rbl;

        #region EER

        
        protected double _EER;
        
        #endregion

		#region PLV_AV
		

		protected double _PLV_AV;
		
		protected double _f_cond_av;
		protected double _f_R_TK;

		#endregion

		#region KONDENZATOR KARAKTERISTIKE


		/// <summary>
		/// Lookup records taken from the corresponding collections. Null means nothing has been
		/// chosen.
		/// </summary>
		protected OpcijePrigusivacaKondenzatora_Record _opcijePrigusivacaKondenzatora;
		protected VrstaKrugaKondenzatora_Record _vrstaKrugaKondenzatora;
		protected VrstaKondenzatora_Record _vrstaKondenzatora;
        protected double _fi_cond;
        protected double[] _w_C_aux_cond_m = new double[12];
		/// <summary>
		/// Stored as an int to match the database column. 0 means the condenser calculation runs,
		/// and any nonzero value counts as excluded, because ChkIskljucenProracunKondenzatora tests
		/// only for 0.
		/// </summary>
		protected int _iskljuciProracunKondenzatora;

		#endregion
		#endregion

		#region Properties

		#region Uvijek

		[Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Generator hlađenja";
            }
        }

        /// <summary>
        /// Primary key assigned by the database. Unlike the other persisted properties, its setter
        /// raises no notification and writes no UPDATE.
        /// </summary>
        [DefaultValue("")]
        [DisplayName("#")]
        [ReadOnly(true)]
        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        [AutoIncrementAttribute(true)]
        [PropertyOrderAttribute(100)]
        [Category(GeneratorHladenjaGeneric.catOsnovniPodaci)]
        [Description("Identifikacijski broj generatora hlađenja")]
        public int Id
        {
            get { return _id; }
            set 
			{
				_id = value;
			}
        }
        [DefaultValue("")]
        [PropertyOrderAttribute(101)]
        [Category(GeneratorHladenjaGeneric.catOsnovniPodaci)]
        [Description("Naziv električnog generatora.")]
        [DataBaseAttribute(true)]
        [DisplayName("Naziv")]
        [Browsable(true)]
		public string Naziv
		{
			get
			{
				// Assigns the default name inside the getter, so the getter never returns null.
				// This assignment bypasses the setter, so it writes nothing to the database.
				if (_naziv == null)
				{
					_naziv = "Električni generator";
				}
				return _naziv;
			}
			set
			{
				// Only a real change goes through. The field is assigned before the UPDATE is
				// built from this object, and the column name passed matches the property name.
				if (_naziv != value)
				{
					_naziv = value;
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
				}
			}
		}
        
        [Browsable(false)]
        public PodsustavProizvodnjeHladenja PodsustavProizvodnjeHladenja
        {
            get
            {
                return _podsustavProizvodnjeHladenja;
            }
            set
            {
                // There is no equality check, so every assignment writes an UPDATE. That includes
                // assignments made through IdPodsustaviProizvodnjeHladenja.
                _podsustavProizvodnjeHladenja = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnjeHladenja"));
            }
        }
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdPodsustaviProizvodnjeHladenja
        {
            get
            {
                // Returns 0 when no subsystem is linked; that 0 is the value persisted for the
                // column.
                if (this.PodsustavProizvodnjeHladenja != null)
                    return this.PodsustavProizvodnjeHladenja.Id;
                return 0;
            }
            set
            {
                // Resolves the id through the collection singleton and assigns through the object
                // property, so this also issues the UPDATE.
                this.PodsustavProizvodnjeHladenja = PodsustavProizvodnjeHladenjaCollection.Instance.Find(value);
            }
        }
        [Browsable(false)]
        public double[] Q_C_gen_out_m
        {
            get
            {
                // Reads the monthly output from the linked subsystem, so
                // PodsustavProizvodnjeHladenja must be set first, or this throws a
                // NullReferenceException.
                return this.PodsustavProizvodnjeHladenja.Q_C_gen_out_m;
            }
        }
        #endregion
        #region EER

        [Browsable(false)]
        public double[] Q_C_H_gen_in_m
        {
            get
            {
                return _q_C_H_gen_in_m;
            }
        }

        #endregion
        #region PLV_AV
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double Fi_C_gen
        {
            get
            {
                return _Fi_C_gen;
            }
            set
            {
                // On change, raises the display notification, then the public ProracunChanged
                // event, then persists the column.
                if (_Fi_C_gen != value)
                {
                    _Fi_C_gen = value;
                    OnPropertyValueChanged();
                    OnProracunChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_C_gen"));
				}
            }
        }

		[PropertyOrderAttribute(204)]
		[Browsable(true)]
		[Category(catUlazniPodaci)]
		[DisplayName("Φ C,gen")]
		[DefaultValue("0,00")]
		[Description("Nazivna snaga rashladnog uređaja, podatak iz energetskog pregleda ili projekta [kW].")]
		[ReadOnly(false)]
		public string strFi_C_gen
		{
			get { return string.Format("{0:0.00}", this.Fi_C_gen); }
			// If parsing fails, temp stays 0, so unparsable text sets the power to 0. The text is
			// parsed with the current culture into a float, so the value is narrowed to float
			// precision before it is stored as a double. For example, "12,50" under a
			// comma-decimal culture becomes 12.5 and is shown again as "12,50".
			set { float temp; float.TryParse(value, out temp); this.Fi_C_gen = temp; }
		}

		#endregion
		#region Kondenzator

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IskljucenProracunKondenzatora
		{
			get
			{
				return _iskljuciProracunKondenzatora;
			}

			set
			{
				if (_iskljuciProracunKondenzatora != value)
				{
					// Visibility is recomputed before the calculation event fires, and the new
					// value is persisted last.
					_iskljuciProracunKondenzatora = value;
					HandlePropertiesVisibility();
					OnProracunChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IskljucenProracunKondenzatora"));
				}
			}
		}

		[Browsable(false)]
		public bool ChkIskljucenProracunKondenzatora
		{
			get
			{
				// Any nonzero stored value reads as excluded.
				if (IskljucenProracunKondenzatora == 0)
					return false;
				return true;
			}
			set
			{
				// Maps true to 1 and false to 0, so the stored column only ever receives these two
				// values through this path.
				int new_value;
				if (value == false)
					new_value = 0;
				else
					new_value = 1;
				if (IskljucenProracunKondenzatora != new_value)
					IskljucenProracunKondenzatora = new_value;
			}
		}

		[DefaultValue("Ne")]
		[DisplayName("Isključi proračun?")]
		[Description("Definira da je isključen proračun kondenzatora.")]
		[TypeConverterAttribute(typeof(cmbBool))]
		[Browsable(true)]
		[Category(catKondenzator)]
		[ReadOnly(false)]
		public string StrIskljucenProracunKondenzatora
		{
			get
			{
				if (ChkIskljucenProracunKondenzatora)
					return "Da";
				return "Ne";
			}
			set
			{
				bool new_value;
				// Only the exact text "Da" means true. Any other text, including null, clears the
				// exclusion.
				if (value == "Da")
					new_value = true;
				else
					new_value = false;
				ChkIskljucenProracunKondenzatora = new_value;
			}
		}

        #region VrsteKondenzatora 
        #region obje
        [Browsable(false)]
        public Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije.VrstaKondenzatora_Record VrstaKondenzatora
		{
			get
			{
				return _vrstaKondenzatora;
			}
			set
			{
				if (_vrstaKondenzatora != value)
				{
					// The order matters. PostaviSpecificnuPotrebnuEnergiju first resets the
					// circuit and the damper to the defaults for the new type, and each of those
					// setters raises its own events and UPDATE. Visibility is then recomputed from
					// the new type, which it needs for its Id check. The calculation event fires
					// only after the whole combination is consistent.
					_vrstaKondenzatora = value;
					PostaviSpecificnuPotrebnuEnergiju();
					HandlePropertiesVisibility();
					OnProracunChange();
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstaKondenzatora"));
				}
			}
		}
		#endregion

		#region Data-Binding

		[ReadOnly(false)]
		[Browsable(true)]
		[DefaultValue("Rashladni toranj")]
		[Description("Vrsta kondenzatora.")]
		[TypeConverterAttribute(typeof(cmbVrstaKondenzatora))]
		[HidableAttribute(true)]
		[Category(catKondenzator)]
		[DisplayName("Vrsta kondenzatora")]
		public string strVrstaKondenzatora2
		{
			get
			{
				if (VrstaKondenzatora != null)
					return VrstaKondenzatora.VrstaKondenzatora;
				return "";
			}
			set
			{
				// Expects text that begins with the numeric id followed by a colon, so "2:..."
				// selects id 2. Text without a colon makes Substring throw
				// ArgumentOutOfRangeException, and a non-numeric prefix makes Convert.ToInt32
				// throw FormatException.
				int new_value = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.VrstaKondenzatora = VrstaKondenzatora_Collection.Instance.Find(new_value);
			}
		}

		[DataBaseAttribute(true)]
		[Browsable(false)]
		public int IdVrstaKondenzatora
		{
			get
			{
				if (VrstaKondenzatora != null)
					return VrstaKondenzatora.Id;
				return 0;
			}
			set
			{
				this.VrstaKondenzatora = VrstaKondenzatora_Collection.Instance.Find(value);
			}
		}

		#endregion
		#endregion

        #region OpcijePrigusivacaKondenzatora

        #region obje
        [Browsable(false)]
        public Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije.OpcijePrigusivacaKondenzatora_Record OpcijePrigusivacaKondenzatora
        {
            get
            {
                return _opcijePrigusivacaKondenzatora;
            }
            set
            {
                if (_opcijePrigusivacaKondenzatora != value)
                {
                    // Unlike the condenser type, this change resets nothing and does not recompute
                    // visibility.
                    _opcijePrigusivacaKondenzatora = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOpcijePrigusivacaKondenzatora"));
                }
            }
        }
        #endregion
        #region Data-binding

        [DefaultValue("Bez dodatnog prigušivača")]
        [HidableAttribute(true)]
        [DisplayName("Prigušivač")]
        [Description("Definiranje specifične potrebne električne energije kondenzatora s obzirom na postojanje prigušivača.")]
        [TypeConverterAttribute(typeof(CmbOpcijePrigusivacaKondenzatora))]
        [ReadOnly(false)]
        [Category(catKondenzator)]
        [Browsable(true)]

        public string strOpcijePrigusivacaKondenzatora
        {
            get
            {
                if (this.OpcijePrigusivacaKondenzatora != null)
                    return OpcijePrigusivacaKondenzatora.OpcijePrigusivaca;
                return "";
            }
            set
            {
                int new_value = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.OpcijePrigusivacaKondenzatora = OpcijePrigusivacaKondenzatora_Collection.Instance.Find(new_value);
            }
        }
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdOpcijePrigusivacaKondenzatora
        {
            get
            {
                if (OpcijePrigusivacaKondenzatora != null)
                    return OpcijePrigusivacaKondenzatora.Id;
                return 0;
            }
            set
            {
                OpcijePrigusivacaKondenzatora = OpcijePrigusivacaKondenzatora_Collection.Instance.Find(value);
            }
        }
        #endregion

        #endregion
        #region VrstaKrugaKondenzatora

        #region obje
        [Browsable(false)]
        public Proracuni.TermotehnickiSustav.GViK.VrstaKrugaKondenzatora_Record VrstaKrugaKondenzatora
        {
            get
            {
                // When no circuit has been chosen, returns the default for the current condenser
                // type without storing it. The field stays null, so a later change of condenser
                // type yields a different default.
                if (_vrstaKrugaKondenzatora == null)
                    return VrstaKrugaKondenzatora_Collection.Instance.GetDefault(_vrstaKondenzatora);
                return _vrstaKrugaKondenzatora;
            }
            set
            {
                // The comparison uses the field, not the getter. Assigning the default while the
                // field is null therefore still counts as a change and writes an UPDATE.
                if (_vrstaKrugaKondenzatora != value)
                {
                    _vrstaKrugaKondenzatora = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteKrugaKondenzatora"));
                }
            }
        }
        #endregion

        #region Data-binding

        [Description("Definiranje specifične potrebne električne energije kondenzatora s obzirom na krug kondenzatora.")]
        [TypeConverterAttribute(typeof(CmbVrstaKrugaKondenzatora))]
        [DisplayName("Krug")]
        [DefaultValue("Zatvoreni krug")]
        [Category(catKondenzator)]
        [HidableAttribute(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strVrstaKrugaKondenzatora
        {
            get
            {
                if (VrstaKrugaKondenzatora != null)
                    return VrstaKrugaKondenzatora.VrstaKruga;
                return "";
            }
            set
            {
                int new_value = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.VrstaKrugaKondenzatora = VrstaKrugaKondenzatora_Collection.Instance.Find(new_value);
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdVrsteKrugaKondenzatora
        {
            get
            {
                // Goes through the getter, so while no circuit is stored the default record's id
                // is reported and persisted. It returns 0 only when even the default lookup gives
                // null.
                if (VrstaKrugaKondenzatora != null)
                    return VrstaKrugaKondenzatora.Id;
                return 0;
            }
            set
            {
                VrstaKrugaKondenzatora = VrstaKrugaKondenzatora_Collection.Instance.Find(value);
            }
        }
        #endregion
        #endregion

        #region PotrebnaElekEnergKondenzatora

        [Browsable(false)]
        public PotrebnaElekEnergKondenzatora_Record PotrebnaElekEnergKondenzatora
        {
            get
            {
                // Looked up on every read from the three current selections, with nothing cached.
                // A change to any selection therefore affects the next read immediately.
                return PotrebnaElekEnergKondenzatora_Collection.Instance.GetObjectBy(OpcijePrigusivacaKondenzatora, VrstaKrugaKondenzatora, VrstaKondenzatora);
            }
        }

        #endregion
        #region Q_cond_el

        [DefaultValue("0,000")]
        [PropertyOrderAttribute(205)]
        [Category(catKondenzator)]
        [HidableAttribute(true)]
        [Description("Specifična potrebna električna energija za rad kondenzatora, q <sub>cond,el</sub> [kW/kW].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("q cond,el")]
        public string StrQ_cond_el
        {
            get {return string.Format("{0:0.000}", this.PotrebnaElekEnergKondenzatora.Q_cond_el); }

        }
        #endregion
        #region T_cond_op

        [Browsable(false)]
        public double[] T_cond_op
        {
            get
            {
                // Operating times come from the first emission subsystem of this generator's
                // cooling system; without one, every month is 0. PodsustavProizvodnjeHladenja must
                // be set before this is read.
                var lista_predaje = Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeHladenjaCollection.Instance.GetListBy
				(this.PodsustavProizvodnjeHladenja.SustavHladenja);
                Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeHladenja podsustav_predaje = null;
                if (lista_predaje.Count > 0)
                    podsustav_predaje = lista_predaje[0];
                if (podsustav_predaje != null)
                    return podsustav_predaje.T_C_op_m;
                // A fresh zero-filled array is returned on each call, so writing into it changes
                // nothing.
                return new double[12];
            }
        }
        
        #endregion
        #region F_cond_av
        [Browsable(false)]
        public double F_cond_av
        {
            get
            {
                return _f_cond_av;
            }
            set
            {
                // Holds a calculated value for display. It raises no calculation event and has no
                // DataBaseAttribute, so it is not persisted.
                if (_f_cond_av != value)
                {
                    _f_cond_av = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Description("Prosječni faktor učinkovitosti kondenzatora, f <sub> cond,av</sub> [-].")]
        [ReadOnly(true)]
        [Category(catKondenzator)]
        [HidableAttribute(true)]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [PropertyOrderAttribute(205)]
        [DisplayName("f cond,av")]
        public string strF_cond_av
        {
            get {return string.Format("{0:0.00}", this.F_cond_av); }

        }
        #endregion
        #region Fi_cond
        [Browsable(false)]
        public double Fi_cond
        {
            get
            {
                return _fi_cond;
            }
            set
            {
                // A calculation result. Setting it raises no event and writes nothing to the
                // database.
                if (_fi_cond != value)
                {
                    _fi_cond = value;
                }
            }
        }

        [Category(catKondenzator)]
        [HidableAttribute(true)]
        [Description("Snaga kondenzatora, Φ cond [kW].")]
        [DisplayName("Φ cond")]
        [PropertyOrderAttribute(205)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strFi_cond
        {
            get {return string.Format("{0:0.00}", this.Fi_cond ); }

        }

        #endregion
        #region W_aux_cond

        [Browsable(false)]
        public double[] W_C_aux_cond_m
        {
            get
            {
                return _w_C_aux_cond_m;
            }
            set
            {
                // Compares array references. Assigning a different array instance counts as a
                // change, while editing elements of the current array in place never passes
                // through this setter.
                if (_w_C_aux_cond_m != value)
                {
                    _w_C_aux_cond_m = value;
                }
            }
        }

        #endregion	
        #region Q_C_gen_ls

        [Browsable(false)]
        public double[] Q_C_gen_ls_m
        {
            get
            {
                return _q_C_gen_ls_m;
            }
        }
        #endregion
        #region Q_C_rbl

        [Browsable(false)]
        public double[] Q_C_gen_rbl_m
        {
            get
            {
                return _q_C_gen_rbl_m;
            }
        }
        #endregion
		#endregion //Kondenzator
		#endregion //Properties



		#region Ostala svojstva

		#region EER

		/// <summary>
		/// Virtual so that derived generators can supply their own EER. Changes trigger
		/// recalculation but are not written to the database here.
		/// </summary>
		[Browsable(false)]
        public virtual double EER
        {
            get
            {
                return _EER;
            }
            set
            {
                if (_EER != value)
                {
                    _EER = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion
        #region PLV_AV
        /// <summary>
        /// Same pattern as EER: a change raises ProracunChange, then the display notification, and
        /// nothing is persisted here.
        /// </summary>
        [Browsable(false)]
        public virtual double PLV_AV
        {
            get
            {
                return _PLV_AV;
            }
            set
            {
                if (_PLV_AV != value)
                {
                    _PLV_AV = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion


		#region FUNKCIJE

		/// <summary>
		/// Unsubscribes this object's handlers first, then deletes the row of the object passed in,
		/// which need not be this instance.
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			UnsubscribeEvents();
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
			objectToDispose = null;
		}
		/// <summary>
		/// Empty hook that derived classes override to attach their handlers. UnsubscribeEvents is
		/// the matching hook called from Dispose.
		/// </summary>
		protected virtual void SubscribeEvents()
		{
		}
		public virtual void UnsubscribeEvents()
		{
		}
		/// <summary>
		/// The circuit default depends on the condenser type, while the damper default does not.
		/// Both assignments go through the setters, so each one can raise events and write an
		/// UPDATE.
		/// </summary>
		private void PostaviSpecificnuPotrebnuEnergiju()
        {
            VrstaKrugaKondenzatora = VrstaKrugaKondenzatora_Collection.Instance.GetDefault(VrstaKondenzatora);
            OpcijePrigusivacaKondenzatora = OpcijePrigusivacaKondenzatora_Collection.Instance.GetDefault();
        }
        #endregion


		/// <summary>
		/// Empty hook where derived classes run their calculation.
		/// </summary>
		public virtual void AzurirajProracun()
		{
		}

		#region Privatne funkcije

		/// <summary>
		/// Multiplies the four inputs. For example, 100 × 0.02 × 0.5 × 300 gives 300. Any result
		/// that SharedGlobals.NumberIsValid rejects is replaced by 0, so callers always get a
		/// number they can sum.
		/// </summary>
		protected double Izracunaj_W_C_aux_cond(double fi_cond, double q_cond_el, double f_cond_av, double t_cond_op)
        {
            double w_C_aux_cond = 0;
            w_C_aux_cond = fi_cond * q_cond_el * f_cond_av * t_cond_op;
            if (SharedGlobals.NumberIsValid(w_C_aux_cond) == false)
                w_C_aux_cond = 0;
            return w_C_aux_cond;
        }
        /// <summary>
        /// Condenser power is the cooling power plus the share implied by EER. For example, 100
        /// with an EER of 4 gives 100 × (1 + 0.25) = 125. An EER of 0 makes 1/eer infinite in
        /// double arithmetic, and the outcome then rests on the validity check, which turns a
        /// rejected value into 0.
        /// </summary>
        protected double Izracunaj_Fi_cond(double fi_C_gen, double eer)
        {
            double Fi_cond = 0;
            Fi_cond = fi_C_gen * (1 + 1 / eer);
            if (SharedGlobals.NumberIsValid(Fi_cond) == false)
                Fi_cond = 0;
            return Fi_cond;
        }
		#endregion

		/// <summary>
		/// All six condenser entries shown in the editor are visible only while the condenser
		/// calculation is not excluded. Separately, the damper and circuit entries become read-only
		/// when the selected condenser type has Id 2. The final notification lets views pick up the
		/// attribute changes.
		/// </summary>
		public virtual void HandlePropertiesVisibility()
		{
			MakePropertyBrowsable(this, "strVrstaKondenzatora2", !ChkIskljucenProracunKondenzatora);
			MakePropertyBrowsable(this, "strOpcijePrigusivacaKondenzatora", !ChkIskljucenProracunKondenzatora);
			MakePropertyBrowsable(this, "strVrstaKrugaKondenzatora", !ChkIskljucenProracunKondenzatora);
			MakePropertyBrowsable(this, "StrQ_cond_el", !ChkIskljucenProracunKondenzatora);
			MakePropertyBrowsable(this, "strF_cond_av", !ChkIskljucenProracunKondenzatora);
			MakePropertyBrowsable(this, "strFi_cond", !ChkIskljucenProracunKondenzatora);

			
			EditAttribute<bool>("strOpcijePrigusivacaKondenzatora", "isReadOnly", VrstaKondenzatora != null && VrstaKondenzatora.Id == 2);
			EditAttribute<bool>("strVrstaKrugaKondenzatora", "isReadOnly", VrstaKondenzatora != null && VrstaKondenzatora.Id == 2);			

			OnPropertyValueChanged();
		}
		#endregion //Ostala svojstva

		#region Events

		#region ProracunChange

		/// <summary>
		/// Raised only when a handler is attached, the global events flag is set and the
		/// application is not in the Inicijalizacija state. Assignments made while objects are
		/// being initialized therefore trigger no recalculation.
		/// </summary>
		protected event EventHandler ProracunChange;
		protected void OnProracunChange()
		{
			if (ProracunChange != null
				&& SharedGlobals.Instance.GlobalEventsFlag
				&& SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Inicijalizacija)
			{
				ProracunChange(this, null);
			}
		}

		#endregion
		#region ProracunChanged

		/// <summary>
		/// Public counterpart with the same gating conditions. In this class it is raised by the
		/// Fi_C_gen setter.
		/// </summary>
		public event EventHandler ProracunChanged;
		public void OnProracunChanged()
		{
			if (ProracunChanged != null
				&& SharedGlobals.Instance.GlobalEventsFlag
				&& SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Inicijalizacija)
			{
				ProracunChanged(this, null);
			}
		}

		#endregion

	} //class
	#endregion
}
