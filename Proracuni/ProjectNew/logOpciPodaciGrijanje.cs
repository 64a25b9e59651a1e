/*
 * Holds the heating and energy-source inputs of the project as a singleton that is edited in a
 * property grid. Unlike the general project data, nothing here is loaded or saved: the constructor
 * is empty, no property carries a DataBase attribute, and the values exist only in memory. Each
 * setter stores the value and calls the base OnPropertyValueChanged on every assignment, even when
 * the value is unchanged. Three nested StringConverters supply fixed drop-down lists for the
 * heating system, renewable sources and energy type.
 */
using Basics;
using System.ComponentModel;
using DataBase;
using System.Data.Common;



namespace Proracuni.ProjectNew
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class logOpciPodaciGrijanje : Logika
    {
        #region Lists

        /// <summary>
        /// Drop-down source for SustavGrijanja. Supported true makes the grid offer the list, and
        /// Exclusive true limits grid input to the listed strings; direct assignment in code is not
        /// restricted.
        /// </summary>
        internal class cmbSustavGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new TypeConverter.StandardValuesCollection(new string[] {  "Lokalno", "Etažno", "Centralno", "Toplansko", "Ostalo" });
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbObnovljiviIzvoriEnergije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The order of this array is the order the grid lists the choices; the property's
                // default must stay spelled exactly like the first entry.
                return new TypeConverter.StandardValuesCollection(new string[] { "Sunčeva energija", "Toplina okoliša", "Toplina zemlje", "Bio masa (bez ogrijevnog drva)", "Nema obnovljivih izvora energije"});
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Same three overrides as the two converters above, written on single lines; it is the
        /// drop-down for VrstaEnergenata.
        /// </summary>
        internal class cmbVrstaEnergenata : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new TypeConverter.StandardValuesCollection(new string[] { "Drvo", "Ugljen", "Loživo ulje", "Prirodni plin", "Električna struja", "Ostalo" }); }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }
        #endregion lists

        #region Properties
        public const string catHeatingAndCooling = "Podaci o energentima";
        public const string catHeatingAndCoolingDesc = "Pregled i promjena podataka o energentima, te pregled rezultata proračuna.";
        /// <summary>
        /// Shared cache behind Instance; there is no Dispose here, so the object lives until the
        /// Instance setter replaces it.
        /// </summary>
        private static logOpciPodaciGrijanje instance = null; 

        /// <summary>
        /// Creates the object on the first read, with no check of the project teardown flag, so a
        /// read always returns an object unless null was assigned through the setter and read in
        /// the same step.
        /// </summary>
        public static logOpciPodaciGrijanje Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new logOpciPodaciGrijanje();
                    instance.CategoryAttributes = catHeatingAndCooling;
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default: strings null except ObnovljiviIzvoriEnergije, and all
        /// numbers 0.
        /// </summary>
        private logOpciPodaciGrijanje()
        { }
        
        private string _sustavGrijanja;

        /// <summary>
        /// Category is given as a literal equal to catHeatingAndCooling, so changing that constant
        /// would not move these properties to another grid group.
        /// </summary>
        [Category("Podaci o energentima"), TypeConverter(typeof(cmbSustavGrijanja)), ReadOnly(false), Description("Sustav grijanja koji se koristi u zgradi."), DisplayName("Sustav grijanja")]
        public string SustavGrijanja
        {
            get { return _sustavGrijanja; }
            // No null-to-empty replacement as in the general data, so this getter returns null
            // until a value is assigned.
            set { _sustavGrijanja = value; OnPropertyValueChanged(); }
        }
        private string _uredjajZaRegulacijuTopline;

        [ReadOnly(false), DisplayName("Uređaj za regulaciju topline"), Category("Podaci o energentima"), Description("Uređaj koji se koristi za reguliranje topline u objektu.")]
        public string UredjajZaRegulacijuTopline
        {
            get { return _uredjajZaRegulacijuTopline; }
            set { _uredjajZaRegulacijuTopline = value; OnPropertyValueChanged(); }
        }

        private int _brOsobaUZgradi;

        [ReadOnly(false), Category("Podaci o energentima"), DisplayName("Broj osoba u zgradi"), Description("Broj osoba koji se nalaze u objektu.")]
        public int BrOsobaUZgradi
        {
            get { return _brOsobaUZgradi; }
            set { _brOsobaUZgradi = value; OnPropertyValueChanged(); }
        }

        private int _potrsenaToplaVoda;

        /// <summary>
        /// Units come from the description: litres per person per day; together with
        /// BrOsobaUZgradi, RazlikaToplaHladna in kelvin and BrDanaTrosenjaVode in days, it
        /// describes hot-water use. No setter here checks the range, so negative or zero values are
        /// accepted.
        /// </summary>
        [ReadOnly(false), Category("Podaci o energentima"), Description("Potrošena topla voda. Iznos je u litrima i odnosi se na jednu osobu dnevno(l/dan). "), DisplayName("Količina potrošene vode")]
        public int PotrsenaToplaVoda
        {
            get { return _potrsenaToplaVoda; }
            set { _potrsenaToplaVoda = value; OnPropertyValueChanged(); }
        }

        private int _razlikaToplaHladna;

        [Description("Razlika između temperature tople i hladne vode (K)."), Category("Podaci o energentima"), ReadOnly(false), DisplayName("Razlika tople i hladne vode")]
        public int RazlikaToplaHladna
        {
            get { return _razlikaToplaHladna; }
            set { _razlikaToplaHladna = value; OnPropertyValueChanged(); }
        }

        private int _brDanaTrosenjaVode;

        [DisplayName("Dani trošenja tople vode"), Description("Broj dana u godini u kojima se troši topla voda."), ReadOnly(false), Category("Podaci o energentima")]
        public int BrDanaTrosenjaVode
        {
            get { return _brDanaTrosenjaVode; }
            set { _brDanaTrosenjaVode = value; OnPropertyValueChanged(); }
        }

        private int _udioObnovljiveEnergije;
        private string _vrstaEnergenata;
        private int _iskoristivostSustavaGrijanja;
        private string _jedinicaMjere;
        private decimal _cijenaPoJediniciMjere;
        private float _ogrijevnaVrijednost;
        private string _uporabaObnovljiveEnergije;
        /// <summary>
        /// The initial value matches the DefaultValue attribute, so the grid shows it as the
        /// default, non-bold, and Reset in the grid restores this string.
        /// </summary>
        private string _obnovljiviIzvoriEnergije = "Sunčeva energija";

        [TypeConverter(typeof(cmbObnovljiviIzvoriEnergije)), Category("Podaci o energentima"), Description("Obnovljivi izvori energije."), DisplayName("Obnovljivi izvori energije"), ReadOnly(false), DefaultValue("Sunčeva energija")]
        public string ObnovljiviIzvoriEnergije
        {
            get { return _obnovljiviIzvoriEnergije; }
            set { _obnovljiviIzvoriEnergije = value; OnPropertyValueChanged(); }
        }

        /// <summary>
        /// Plain int with no bounds check; any range meaning is left to the code that reads it.
        /// </summary>
        [DisplayName("Udio obnovljive energije"), Category("Podaci o energentima"), ReadOnly(false), Description("<Opis svojstva>")]
        public int UdioObnovljiveEnergije
        {
            get { return _udioObnovljiveEnergije; }
            set { _udioObnovljiveEnergije = value; OnPropertyValueChanged(); }
        }

        [TypeConverter(typeof(cmbVrstaEnergenata)), Description("<Opis svojstva>"), Category("Podaci o energentima"), DisplayName("Vrsta Energije"), ReadOnly(false)]
        public string VrstaEnergenata
        {
            get { return _vrstaEnergenata; }
            set { _vrstaEnergenata = value; OnPropertyValueChanged(); }
        }

        [Category("Podaci o energentima"), Description("<Opis svojstva>"), DisplayName("Iskoristivost sustava grijanja"), ReadOnly(false)]
        public int IskoristivostSustavaGrijanja
        {
            get { return _iskoristivostSustavaGrijanja; }
            set { _iskoristivostSustavaGrijanja = value; OnPropertyValueChanged(); }
        }

        [DisplayName("Jedinica mjere"), Description("<Opis svojstva>"), Category("Podaci o energentima"), ReadOnly(false)]
        public string JedinicaMjere
        {
            get { return _jedinicaMjere; }
            set { _jedinicaMjere = value; OnPropertyValueChanged(); }
        }

        /// <summary>
        /// Price is decimal and OgrijevnaVrijednost is float; both start at zero, and neither
        /// setter validates its value.
        /// </summary>
        [DisplayName("Cijena po jedinici mjere"), Description("<Opis svojstva>"), Category("Podaci o energentima"), ReadOnly(false)]
        public decimal CijenaPoJediniciMjere
        {
            get { return _cijenaPoJediniciMjere; }
            set { _cijenaPoJediniciMjere = value; OnPropertyValueChanged(); }
        }

        [Category("Podaci o energentima"), ReadOnly(false), Description("<Opis svojstva>"), DisplayName("Ogrijevna vrijednost")]
        public float OgrijevnaVrijednost
        {
            get { return _ogrijevnaVrijednost; }
            set { _ogrijevnaVrijednost = value; OnPropertyValueChanged(); }
        }

        [DisplayName("Uporaba obnovljive energije"), ReadOnly(false), Description("<Opis svojstva>"), Category("Podaci o energentima")]
        public string UporabaObnovljiveEnergije
        {
            get { return _uporabaObnovljiveEnergije; }
            set { _uporabaObnovljiveEnergije = value; OnPropertyValueChanged(); }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// The grid's collapsed row for this expandable object therefore shows no summary text.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        #endregion methods

        /// <summary>
        /// Hidden from the grid in general and in each of the listed project-type views.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false),StambeneNestambeneVisible(false),EnergetskiCertifikatVisible(false),IdejniProjektVisible(false),GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Podaci o grijanju";
            }
        }
    }
}
