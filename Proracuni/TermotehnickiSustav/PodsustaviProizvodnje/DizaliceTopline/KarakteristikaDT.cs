/*
 * Database-backed characteristic of one heat pump at one standard-point temperature Theta_sc,
 * stored in V3_KarakteristikeDT. It holds four lazily created row collections: user-entered and
 * relative capacities, and user-entered and relative COP. The owning heat pump's
 * ChkKorisnickiUnos_Ucinak_COP flag picks which pair the property grid shows. Relative rows get
 * their temperatures from the standard point's Theta_sk_racunanje_list, and their values come from
 * the standard characteristic tables. Property setters write each change straight to the database.
 * Amount changes in the user collections are passed on through IznosPodatkaChange and
 * OnPropertyValueChanged.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Basics;
    using DataBase;

    [TypeConverter(typeof(KarakteristikaDTConverter))]
    public class KarakteristikaDT : Logika, IDatabaseObject
    {
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private int _id;
        private DizalicaTopline _dizalicaTopline;
        private double _theta_sc;

        private RetkovniPodatakCollection _ucinciDizalice;
        private RetkovniPodatakCollection _ucinciDizaliceRelativni;
        private RetkovniPodatakCollection _cop_Korisnicki;
        private RetkovniPodatakCollection _copRelativni;

        /// <summary>
        /// Loads the row whose Id matches. If no row matches, the object keeps its default field
        /// values, and DizalicaTopline stays null. SetupFields runs first so CorrespondingTable is
        /// set before the row is read.
        /// </summary>
        public KarakteristikaDT(int id)
        {
            this.SetupFields();
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_KarakteristikeDT WHERE Id = '" + id + "'");
            if (dr.Read())
            {
                this.FillObject(dr);
            }

            dr.Close();
            this.SubscribeEvents();
            this.InitializeErrorList();
        }

        /// <summary>
        /// Fills the object from a reader the caller has already positioned on a row. The reader is
        /// not advanced or closed here.
        /// </summary>
        public KarakteristikaDT(DbDataReader dr)
        {
            this.SetupFields();
            this.FillObject(dr);
            this.SubscribeEvents();
            this.InitializeErrorList();
        }

        /// <summary>
        /// Creates and inserts a new row, then takes its Id from GetLastInsertedId. The heat pump
        /// is assigned before the insert because IdDizaliceTopline, a [DataBase] property,
        /// dereferences DizalicaTopline. Theta_sc is inserted at its default of 0.
        /// </summary>
        public KarakteristikaDT(DizalicaTopline dizalicaTopline)
        {
            this._dizalicaTopline = dizalicaTopline;
            this.SetupFields();
            string upitZaUnos = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(upitZaUnos);
            this._id = DataBase.ManageDB.GetLastInsertedId();
            this.SubscribeEvents();
            this.InitializeErrorList();
            this.CheckObjectValidity();
        }

        /// <summary>
        /// Any exception from InitializeObject reaches the calling constructor unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetupFields()
        {
            this.CorrespondingTable = "V3_KarakteristikeDT";
        }

        /// <summary>
        /// Order of teardown: handlers are detached, the four row collections are emptied and
        /// dropped, then the row for objectToDispose is deleted from the database.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            this.UnsubscribeEvents();
            this.ObrisiUcinke();
            this.ObrisiCOP();
            string upitZaBrisanje = DataBase.ManageDB.CreateSQLDelete(objectToDispose);
            DataBase.ManageDB.ExecuteNonQuery(upitZaBrisanje);
            objectToDispose = null;
        }

        /// <summary>
        /// Each collection is emptied from its last index down to 0, so removing an item never
        /// shifts the index still to be visited. The removal sits between IskljuciSveDogadjaje and
        /// UkljuciSveDogadjaje. Setting the property to null lets the next getter access create a
        /// fresh collection.
        /// </summary>
        private void ObrisiCOP()
        {
            if (this.COP_korisnicki != null)
            {
                this.COP_korisnicki.IskljuciSveDogadjaje();
                int arrayInd = this.COP_korisnicki.Count - 1;
                for (int i = arrayInd; i >= 0; i--)
                {
                    this.COP_korisnicki.Remove(this.COP_korisnicki[i]);
                }

                this.COP_korisnicki.UkljuciSveDogadjaje();
                this.COP_korisnicki = null;
            }

            if (this.COP_relativni != null)
            {
                this.COP_relativni.IskljuciSveDogadjaje();
                int arrayInd = this.COP_relativni.Count - 1;
                for (int i = arrayInd; i >= 0; i--)
                {
                    this.COP_relativni.Remove(this.COP_relativni[i]);
                }

                this.COP_relativni.UkljuciSveDogadjaje();
                this.COP_relativni = null;
            }
        }

        /// <summary>
        /// Same backward removal and null reset as ObrisiCOP, applied to the user and relative
        /// capacity collections.
        /// </summary>
        private void ObrisiUcinke()
        {
            if (this.UcinciDizalice_korisnicki != null)
            {
                this.UcinciDizalice_korisnicki.IskljuciSveDogadjaje();
                int arrayInd = this.UcinciDizalice_korisnicki.Count - 1;
                for (int i = arrayInd; i >= 0; i--)
                {
                    this.UcinciDizalice_korisnicki.Remove(this.UcinciDizalice_korisnicki[i]);
                }

                this.UcinciDizalice_korisnicki.UkljuciSveDogadjaje();
                this.UcinciDizalice_korisnicki = null;
            }

            if (this.UcinciDizalice_relativni != null)
            {
                this.UcinciDizalice_relativni.IskljuciSveDogadjaje();
                int arrayInd = this.UcinciDizalice_relativni.Count - 1;
                for (int i = arrayInd; i >= 0; i--)
                {
                    this.UcinciDizalice_relativni.Remove(this.UcinciDizalice_relativni[i]);
                }

                this.UcinciDizalice_relativni.UkljuciSveDogadjaje();
                this.UcinciDizalice_relativni = null;
            }
        }

        private void SubscribeEvents()
        {
        }

        private void UnsubscribeEvents()
        {
        }

        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Karakteristika dizalice topline.";
            }
        }

        /// <summary>
        /// Primary key, auto-increment. The inserting constructor fills it from GetLastInsertedId.
        /// </summary>
        [DisplayName("#")]
        [DefaultValue("")]
        [AutoIncrement(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [Description("Identifikacijski broj karakteristike dizalice topline")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        [Browsable(false)]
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

        [Browsable(false)]
        public DizalicaTopline DizalicaTopline
        {
            get
            {
                return this._dizalicaTopline;
            }

            // The database is updated only when a different heat pump is assigned. Only the
            // IdDizaliceTopline column is written.
            set
            {
                if (this._dizalicaTopline != value)
                {
                    this._dizalicaTopline = value;
                    string upitZaUpdate = ManageDB.CreateSQLUpdate(this, "IdDizaliceTopline");
                    ManageDB.ExecuteNonQuery(upitZaUpdate);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdDizaliceTopline
        {
            get
            {
                return this.DizalicaTopline.Id;
            }

            set
            {
                // Searches every PodsustavProizvodnje for the first one whose DizaliceTopline
                // contains this id. The assignment then goes through the DizalicaTopline setter,
                // which writes the column. If no subsystem holds that heat pump, podsustav is null
                // and the next line throws.
                var podsustav = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(pp => pp.DizaliceTopline.Find(value) != null);
                this.DizalicaTopline = podsustav.DizaliceTopline.Find(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double Theta_sc
        {
            get
            {
                return this._theta_sc;
            }

            // Uses an exact double comparison: only a changed value issues an UPDATE of the
            // Theta_sc column.
            set
            {
                if (this._theta_sc != value)
                {
                    this._theta_sc = value;
                    string upitZaUpdate = ManageDB.CreateSQLUpdate(this, "Theta_sc");
                    ManageDB.ExecuteNonQuery(upitZaUpdate);
                }
            }
        }

        [ReadOnly(true)]
        [Description("Temperatura standardne radne točke za vrstu dizalice topline θ<sub>e/sc</sub> [°C].")]
        [DefaultValue("0,00")]
        [DisplayName("θ e/sc")]
        [Category("01. Osnovni podaci")]
        [Browsable(false)]
        public string StrTheta_sc
        {
            get
            {
                // The "{0:0}" format rounds to a whole number, so 35.6 is shown as "36".
                return string.Format("{0:0}", this.Theta_sc);
            }

            set
            {
                // The text is parsed with the current culture. Text that cannot be parsed is
                // ignored and Theta_sc keeps its value.
                double tempDbl = 0;
                if (double.TryParse(value, out tempDbl))
                {
                    this.Theta_sc = tempDbl;
                }
            }
        }

        [Category("01. Osnovni podaci")]
        [DefaultValue("")]
        [DisplayName("Učinci dizalice topline")]
        [Description("Učinci dizalice topline koji ovise o temperaturi na izlazu iz kondenzatora.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        [Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [ReadOnly(false)]
        public RetkovniPodatakCollection StrUcinciDizalice
        {
            get
            {
                return this.UcinciDizalice_mjenjajuci;
            }
        }

        /// <summary>
        /// A true flag selects the user-entered collection, false selects the relative one.
        /// StrUcinciDizalice and the grid see whichever is selected.
        /// </summary>
        [Browsable(false)]
        public RetkovniPodatakCollection UcinciDizalice_mjenjajuci
        {
            get
            {
                return this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP ? this.UcinciDizalice_korisnicki : this.UcinciDizalice_relativni;
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection UcinciDizalice_korisnicki
        {
            // Created on first access. Only here, at creation, is PodatakIznosChange attached, so
            // a collection assigned through the setter is not wired.
            get
            {
                if (this._ucinciDizalice == null)
                {
                    this._ucinciDizalice = this.CreateNewUcinak_KorisnickiCollection();
                    this._ucinciDizalice.IznosChange += this.PodatakIznosChange;
                }

                return this._ucinciDizalice;
            }

            set
            {
                if (this._ucinciDizalice != value)
                {
                    this._ucinciDizalice = value;
                }
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection UcinciDizalice_relativni
        {
            // Created on first access. Unlike the user collection, no IznosChange handler is
            // attached, so relative values do not raise IznosPodatkaChange.
            get
            {
                if (this._ucinciDizaliceRelativni == null)
                {
                    this._ucinciDizaliceRelativni = this.CreateNewUcinak_RelativniCollection();
                }

                return this._ucinciDizaliceRelativni;
            }

            set
            {
                if (this._ucinciDizaliceRelativni != value)
                {
                    this._ucinciDizaliceRelativni = value;
                }
            }
        }

        [Category("01. Osnovni podaci")]
        [Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue("")]
        [DisplayName("COP")]
        [Description("COP (koeficijent učinkovitosti) dizalice topline koji ovise o temperaturi na izlazu iz kondenzatora.")]
        public RetkovniPodatakCollection StrCOP
        {
            get
            {
                return this.COP_mjenjajuci;
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection COP_mjenjajuci
        {
            get
            {
                return this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP ? this.COP_korisnicki : this.COP_relativni;
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection COP_korisnicki
        {
            // Created on first access, with PodatakIznosChange attached at creation only. A
            // collection assigned through the setter is not wired.
            get
            {
                if (this._cop_Korisnicki == null)
                {
                    this._cop_Korisnicki = this.CreateNewCOP_KorisnickiCollection();
                    this._cop_Korisnicki.IznosChange += this.PodatakIznosChange;
                }

                return this._cop_Korisnicki;
            }

            set
            {
                if (this._cop_Korisnicki != value)
                {
                    this._cop_Korisnicki = value;
                }
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection COP_relativni
        {
            // Created on first access without an IznosChange handler.
            get
            {
                if (this._copRelativni == null)
                {
                    this._copRelativni = this.CreateNewCOP_RelativniCollection();
                }

                return this._copRelativni;
            }

            set
            {
                if (this._copRelativni != value)
                {
                    this._copRelativni = value;
                }
            }
        }

        /// <summary>
        /// Recomputes relative capacities and then relative COP. Each step does nothing while user
        /// entry is selected.
        /// </summary>
        public void AzurirajProracun()
        {
            this.AzurirajRelativneUcinke();
            this.AzurirajRelativniCOP();
        }

        /// <summary>
        /// The cast holds for the UcinakCollection made by CreateNewUcinak_KorisnickiCollection. If
        /// the setter has put in a different type, the as-cast yields null and the call throws.
        /// </summary>
        public void DefinirajTempUcinakKorisnika(double theta_sk)
        {
            (this.UcinciDizalice_korisnicki as UcinakCollection).DodajUrediviUcinakZaTemperaturu(theta_sk);
        }

        public void DefinirajTempUcinakRelativni(double theta_sk)
        {
            this.UcinciDizalice_relativni.DodajDefinirajucuVrijednost(theta_sk);
        }

        /// <summary>
        /// The cast holds for the COPCollection made by CreateNewCOP_KorisnickiCollection. Any
        /// other type set through the setter makes it null.
        /// </summary>
        public void DefinirajTempCOPKorisnika(double theta_sk)
        {
            (this.COP_korisnicki as COPCollection).DodajUrediviCOPZaTemperaturu(theta_sk);
        }

        public void DefinirajTempCOPRelativni(double theta_sk)
        {
            this.COP_relativni.DodajDefinirajucuVrijednost(theta_sk);
        }

        /// <summary>
        /// Temperatures are generated only when the relative collection is empty, so later calls
        /// recompute the existing rows and do not append duplicates.
        /// </summary>
        private void AzurirajRelativneUcinke()
        {
            if (!this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP)
            {
                if (this.UcinciDizalice_relativni.Count == 0)
                {
                    this.DefinirajTemperatureUcinak_Relativni();
                }

                this.IzracunajRelativneUcinke();
            }
        }

        public void DefinirajTemperatureUcinak_Relativni()
        {
            var standardnaTocka = this.DizalicaTopline.StandardnaRadnaTocka;
            int cijeliTheta_sk;
            // Each temperature is truncated toward zero by the int cast: 47.8 becomes 47 and -2.5
            // becomes -2. Both 35.2 and 35.7 become 35 and are passed as two separate calls.
            foreach (double theta_sk in standardnaTocka.Theta_sk_racunanje_list)
            {
                cijeliTheta_sk = (int)theta_sk;
                this.DefinirajTempUcinakRelativni(cijeliTheta_sk);
            }
        }

        /// <summary>
        /// Public, so it runs whatever the flag says. For each row, a relative factor is looked up
        /// by heat pump type, standard point, Theta_sc and the row's temperature, then scaled by
        /// UcinakURadnojTocki. For example, a factor of 0.9 with 12 as UcinakURadnojTocki gives
        /// 10.8.
        /// </summary>
        public void IzracunajRelativneUcinke()
        {
            double izracunaniUcinak;
            foreach (RetkovniPodatak rp in this.UcinciDizalice_relativni)
            {
                izracunaniUcinak = StandardneKarakteristikeUcinkaDTCollection.GetUcinakByStandardnaTocka(this.DizalicaTopline.IdVrstaDizaliceTopline, this.DizalicaTopline.IdStandardnaRadnaTocka, this.Theta_sc, rp.DefinirajucaVrijednost);
                rp.Iznos = izracunaniUcinak * this.DizalicaTopline.UcinakURadnojTocki;
            }
        }

        private void AzurirajRelativniCOP()
        {
            if (!this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP)
            {
                // Temperatures are generated only when the collection is empty, so repeated
                // updates reuse the existing rows.
                if (this.COP_relativni.Count == 0)
                {
                    this.DefinirajTemperatureCOP_Relativni();
                }

                this.IzracunajRelativneCOP();
            }
        }

        public void DefinirajTemperatureCOP_Relativni()
        {
            var standardnaTocka = this.DizalicaTopline.StandardnaRadnaTocka;
            int cijeliTheta_sk;
            // Same truncation toward zero as for capacities, so COP and capacity rows use the same
            // whole-degree temperatures.
            foreach (double theta_sk in standardnaTocka.Theta_sk_racunanje_list)
            {
                cijeliTheta_sk = (int)theta_sk;
                this.DefinirajTempCOPRelativni(cijeliTheta_sk);
            }
        }

        private void IzracunajRelativneCOP()
        {
            double izracunaniCOP;
            foreach (RetkovniPodatak rp in this.COP_relativni)
            {
                // The COP read from the table is stored as it is. Unlike capacities, it is not
                // scaled by UcinakURadnojTocki.
                izracunaniCOP = StandardneKarakteristikeCOPCollection.GetCOPByStandardnaTocka(this.DizalicaTopline.IdVrstaDizaliceTopline, this.DizalicaTopline.IdStandardnaRadnaTocka, this.Theta_sc, rp.DefinirajucaVrijednost);
                rp.Iznos = izracunaniCOP;
            }
        }

        public void HandlePropertiesVisibility()
        {
        }

        /// <summary>
        /// Builds a COPCollection owned by this characteristic. DefinirajTempCOPKorisnika depends
        /// on that concrete type.
        /// </summary>
        private RetkovniPodatakCollection CreateNewCOP_KorisnickiCollection()
        {
            var opisSimbola = "COP, θsk =";
            var opisMjerneJedinice = "°C";
            var opis = "Iznos COP za određenu temperaturu θsk";
            var tekstualniPodataka = new OpisTablicnogPodatka(opisSimbola, opisMjerneJedinice, opis);
            return new COPCollection(this, tekstualniPodataka);
        }

        private RetkovniPodatakCollection CreateNewCOP_RelativniCollection()
        {
            var opisSimbola = "COP relativni, θsk =";
            var opisMjerneJedinice = "°C";
            var opis = "Iznos COP za određenu temperaturu θsk, računato prema vrijednosti na vrijednosi za standardnu radnu točku.";
            var tekstualniPodaci = new OpisTablicnogPodatka(opisSimbola, opisMjerneJedinice, opis);
            return new RetkovniPodatakCollection(tekstualniPodaci);
        }

        /// <summary>
        /// Builds a UcinakCollection owned by this characteristic. DefinirajTempUcinakKorisnika
        /// depends on that concrete type.
        /// </summary>
        private RetkovniPodatakCollection CreateNewUcinak_KorisnickiCollection()
        {
            var opisSimbola = "Ucinak, θsk =";
            var opisMjerneJedinice = "°C";
            var opis = "Iznos učinka dizalice topline za ovaj temperaturni razred i za određenu temperaturu θsk";
            var tekstualniPodataka = new OpisTablicnogPodatka(opisSimbola, opisMjerneJedinice, opis);
            return new UcinakCollection(this, tekstualniPodataka);
        }

        private RetkovniPodatakCollection CreateNewUcinak_RelativniCollection()
        {
            var opisSimbola = "Ucinak relativni, θsk =";
            var opisMjerneJedinice = "°C";
            var opis = "Iznos učinka za određenu temperaturu θsk, računato prema vrijednosti na vrijednosi za standardnu radnu točku.";
            var tekstualniPodaci = new OpisTablicnogPodatka(opisSimbola, opisMjerneJedinice, opis);
            return new RetkovniPodatakCollection(tekstualniPodaci);
        }

        public event EventHandler IznosPodatkaChange;

        private void OnIznosPodatkaChange()
        {
            // The event is raised only when all of these hold: it has subscribers, the global
            // events flag is on, the application is not in the Reading state, and no iterative
            // calculation is running.
            if (this.IznosPodatkaChange != null && SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Reading &&
                !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.IznosPodatkaChange(this, null);
            }
        }

        /// <summary>
        /// Attached to the two user-entered collections. OnPropertyValueChanged runs after
        /// IznosPodatkaChange and is called even when the conditions in OnIznosPodatkaChange
        /// suppress that event.
        /// </summary>
        private void PodatakIznosChange(object sender, EventArgs e)
        {
            this.OnIznosPodatkaChange();
            OnPropertyValueChanged();
        }

        /// <summary>
        /// Drop-down converter with exclusive values, so only listed entries are accepted. The
        /// entries come from the Naziv column of the RezimRadaRazredaTempPodataka records, paired
        /// with their Id.
        /// </summary>
        internal class cmbRezimRadaRazreda : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var razineUtjecaja = RezimRadaRazredaTempPodatakaCollection.Instance.GetIdentifiedColumn<RezimRadaRazredaTempPodatakaRecord>("Naziv", "Id");
                return new StandardValuesCollection(razineUtjecaja);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Shows an empty string for a KarakteristikaDT in the grid's text cell. Every other
        /// conversion is left to ExpandableObjectConverter.
        /// </summary>
        internal class KarakteristikaDTConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                if (destType == typeof(string) && value is KarakteristikaDT)
                {
                    return "";
                }

                return base.ConvertTo(context, culture, value, destType);
            }
        }

        /// <summary>
        /// Returns the None edit style, so the grid offers no edit button or drop-down for the
        /// collections marked with this editor. EditValue returns the base editor's result.
        /// </summary>
        public class FormEditor : UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.None;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                return base.EditValue(context, provider, value);
            }
        }
    }
}
