/*
 * Shows the active city's name, reference station, average annual temperature and wind speed as
 * property-grid rows, all read from SharedGlobals.Instance.ActiveGrad and blank when no city is
 * active. Only the city name is editable: the nested converter supplies a closed drop-down from
 * GradCollection, and the setter turns the chosen entry back into a city and raises the
 * active-city event. A lazily created singleton carries these properties.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Basics;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.ProjectNew
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class logGradovi : Logika
    {
        public const string category = "Podaci o gradovima";
        public const string categoryDesc = "Prikazuje osnovne podatke o gradovima.";

        static logGradovi instance;
        /// <summary>
        /// Private, so instances come only through Instance.
        /// </summary>
        logGradovi()
        {
        }

        public static logGradovi Instance
        {
            get
            {
                // While DestroyingProjectFlag is set, nothing is created and the stored value is
                // returned as is, which may be null if the setter cleared it.
                if (instance == null && !SharedGlobals.Instance.DestroyingProjectFlag)
                {
                    instance = new logGradovi();
                    // The category is assigned once, when the instance is created.
                    instance.CategoryAttributes = logGradovi.category;
                }
                return logGradovi.instance;
            }
            set
            {
                // Lets callers replace or clear the singleton; after setting null, the next get
                // builds a fresh instance unless the project is being destroyed.
                logGradovi.instance = value;
            }
        }

        [Browsable(false), StambeneNestambeneVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), SlobodnostojeceVisible(false), EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Gradovi";
            }
        }

        /// <summary>
        /// The city chosen in the drop-down ("Id: NazivGrada") becomes the project's city through
        /// the same event as "Postavi aktivni grad".
        /// </summary>
        [Category(logGradovi.category), DefaultValue(""), DisplayName("Naziv grada")]
        [TypeConverter(typeof(cmbGradovi))]
        [Description("Naziv grada"), ReadOnly(false)]
        public string strGrad
        {
            get
            {
                if (SharedGlobals.Instance.ActiveGrad != null)
                    return (SharedGlobals.Instance.ActiveGrad as Grad).NazivGrada;
                else
                    return "";
            }
            set
            {
                // The text before the first colon is parsed as the Id, so "12: Zagreb" looks up
                // city 12. A value with no colon gives IndexOf -1, and Substring throws.
                // ActiveGrad is not assigned here, so the getter shows the new city only once
                // event handlers update it.
                SharedEvents.OnActiveGradChanged(GradCollection.Instance.Find(int.Parse(value.Substring(0, value.IndexOf(":")))));
            }
        }

        [Category(logGradovi.category), DefaultValue(""), DisplayName("Referentna postaja")]
        [Description("Naziv grada koji je referentna postaja"), ReadOnly(true)]
        public string strReferentnaPostaja
        {
            get
            {
                if (SharedGlobals.Instance.ActiveGrad != null)
                    return (SharedGlobals.Instance.ActiveGrad as Grad).ReferentnaPostaja.NazivGrada;
                else
                    return "";
            }
        }

        [Category(logGradovi.category), DefaultValue(""), DisplayName("God. temperatura")]
        [Description("Prosječna godišnja temperatura [°C]."), ReadOnly(true)]
        public string strGodTemp
        {
            get
            {
                if (SharedGlobals.Instance.ActiveGrad != null)
                    return (SharedGlobals.Instance.ActiveGrad as Grad).strGodTemp;
                else
                    return "";
            }
        }

        [Category(logGradovi.category), DefaultValue(""), DisplayName("Brzina vjetra")]
        [Description("Prosječna godišnja brzina vjetra [m/s]"), ReadOnly(true)]
        public string strBrzinaVjetra
        {
            get
            {
                if (SharedGlobals.Instance.ActiveGrad != null)
                    return (SharedGlobals.Instance.ActiveGrad as Grad).strBrzinaVjetra;
                else
                    return "";
            }
        }

        //Property combo box, a string converter
        internal class cmbGradovi : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive values stop free typing, so the setter receives only entries from the
                // list below.
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The list is rebuilt each time the drop-down asks for values, so it follows the
                // current contents of GradCollection.
                string[] strArr = GradCollection.Instance.GetIdentifiedColumn<Grad>("NazivGrada","Id");

                return new TypeConverter.StandardValuesCollection(strArr);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        public override string ToString()
        {
            // An empty string keeps the summary text of the expandable row blank in the grid.
            return "";
        }
    }
}
