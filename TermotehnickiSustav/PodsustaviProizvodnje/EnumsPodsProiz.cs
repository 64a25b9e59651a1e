using System.Collections.Generic;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using System.Linq;
using DataBase;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using TSSustav = Proracuni.TermotehnickiSustav;

namespace TermotehnickiSustav.PodsustaviProizvodnje
{
    public class EnumsPodsProiz
    {
        public EnumsPodsProiz() { }

        /// <summary>
        /// The numbers are stored values in the database; NijeZadano (0) and NijePrimjenjivo (1)
        /// are shared sentinel values, and BrojOpcija counts the options rather than being a
        /// choice.
        /// </summary>
        public enum Energent
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            EkstraLakoILakoLozivoUlje = 2,
            SrednjeITeskoLozivoUlje = 3,
            KameniUgljen = 4,
            MrkiUgljen = 5,
            LignitUgljen = 6,
            PrirodniPlin = 7,
            Biomasa = 8,
            Elekticni = 9,
            UkapljeniNaftniPlin = 10,
            ObnovljivIzvorEnergije = 11,
            BrojOpcija = 12
        }

        /// <summary>
        /// The year bands overlap, so one year can fall into several values; which value applies is
        /// decided by the data, not by order.
        /// </summary>
        public enum GodinaProizvodnje
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            Prije1978 = 2,
            Prije1987 = 3,
            Od1978Do1994 = 4,
            Od1978Do1987 = 5,
            Od1978Do1986 = 6,
            Od1987Do1994 = 7,
            Od1987Do1992 = 8,
            Poslije1994 = 9,
            Poslije1999 = 10,
            BrojOpcija = 11,

        }

        public enum IzmjenjenoSvojstvoKotla
        {
            Reset = 0,
            Energent = 1,
            VrsteKotlova = 2,
            Kotao = 3,
            GodinaProizvodnje = 4,
            Fi_Pn = 5,
            Beta_gnr = 6,
            BrojOpcija = 7

        }

        public enum KategorijaKotlova
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            KorisnickiDefiniraniKotlovi = 2,
            ProtocniPlinskiZagrijaciVode = 3,
            ElektricniZagrijacVode = 4,
            BrojOpcija = 5,

        }

        /// <summary>
        /// Svi tipovi koji postoje u bazi 
        /// </summary>
        public enum Kotlovi
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            KotaoNaKombiniranoGorivo = 2,
            KotaoNaKrutoGorivo = 3,
            KondenzacijskiKotao = 4,
            PoboljsaniKondenzacijskiKotao = 5,
            StandardniKotaoVentilatorskiPlamenik = 6,
            StandardniKotaoZamjenskiVentilatorskiPlamenik = 7,
            StandardniKotaoAtmosferskiPlamenik = 8,
            NiskotemperaturniKotaoVentilacijskiPlamenik = 9,
            NiskotemperaturniKotaoZamjenskiVentilacijskiPlamenik = 10,
            NiskotemperaturniKotaoAtmosferskiPlamenik = 11,
            NiskoTemperaturniProtocniPlinskiGrijacVode = 12,
            /// <summary>
            /// Value 13 is not used, so do not treat these values as a dense range up to
            /// BrojOpcija.
            /// </summary>
            AtmosferskiKotaoNaBiomasu = 14,
            AtmosferskiKotaoNaPlin = 15,
            KotaoNaBiomasuSVentilatorskimPlamenikom = 16,
            KotaoNaBiomasuSAutomatskimPunjenjemPeletiSVentilatorskimPlamenikom = 17,
            KotaoNaBiomasuSAutomatskimPunjenjemPeletiBezVentilatorskogPlamenika = 18,
            KotaoNaBiomasuSAutomatskimPunjenjemSjeckaSVentilatorskimPlamenikom = 19,
            KotaoNaBiomasuSAutomatskimPunjenjemSjeckaBezVentilatorskogPlamenika = 20,
            NiskotemperaturniKotaoKombiniraniKotloviKSp = 21,
            NiskotemperaturniKotaoKombiniraniKotloviDL = 22,
            KondenzacijskiKotaoKombiniraniKotloviKSp = 23,
            KondenzacijskiKotaoKombiniraniKotloviDL = 24,
            BrojOpcija = 25

        }

        public enum PredefiniraniTipKotla
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            KorisnickiDefiniraniKotlovi = 2,
            ProtocniPlinskiZagrijacVode = 3,
            ProtocniElektricniZagrijacVode = 4,
            StandardniAtmosferskiNaPrirodniPlin = 5,
            StandardniVentilatorskiPlamenikNaPrirodniPlin = 6,
            StandardniZamjenskiVentilatorskiPlamenikNaPrirodniPlin = 7,
            StandardniAtmosferskiNaUkapljeniNaftniPlin = 8,
            StandardniVentilatorskiPlamenikNaUkapljeniNaftniPlin = 9, 
            BrojOpcija = 10

        }

        public enum RezimRadaDT
        {
            Grijanje = 0,
            PTV = 1,
            Grijanje_i_PTV = 2,
            BrojOpcija = 3

        }
        /// <summary>
        /// Grijanje vode za centralno grijanje i pripremu potrošne tople vode. Svaka od ovih svrha može se obaviti zasebnim
        /// uređajem, ili je uređaj za oba procesa - takozvani kombinirani uređaj.
        /// </summary>
        public enum SpojenostKotlaSaSpremnikom
        {
            BezSpremnika = 0,
            GrijanjeSpremnikaTopline  = 1,
            GrijanjeSpremnikaPTV = 2,
            GrijanjeSpremnikaToplineiPTV = 3,
            BrojOpcija = 4

        }

        public enum StandardneRadneTocke
        {
            A7_W50 = 0,
            B0_W50 = 1,
            W10_W50 = 2,
            ProizvoljnoDefinirana = 3,
            BrojOpcija = 4

        }

        /// <summary>
        /// Odabrana implementacija standardne temperature praga ponora... 
        /// kod toga je druga implementacija propisana NN 128/15, ali kod definicije izvoza/uvoza energije postoji
        /// alternativna solucija...
        /// </summary>
        public enum StandardneTempPonora
        {
            Theta_sk_1 = 0,
            Theta_sk_2 = 1,
            Theta_sk_out = 2,
            BrojOpcija = 3 
        }

        /// <summary>
        /// Kategorizacija kotla...
        /// </summary>
        public enum SvrhaKotla
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            Grijanje = 2,
            PripremaPTV = 3,
            KombinacijaGrijanjaPripremaPTV = 4,   
            BrojOpcija = 5
        }

        public enum VrstaDizaliceTopline
        {
            Zrak_Voda = 0,
            Tlo_Voda = 1,
            Voda_Voda = 2,
            BrojOpcija = 3
        }

        public enum VrsteKotlova //Kategorizacija generatora topline...
        {
            NijeZadano = 0,
            NijePrimjenjivo = 1,
            ElektricniKotlovi = 2,
            KotloviNaKombiniranoGorivo = 3,
            KotloviNaKrutoGorivo = 4,
            StandardniKotlovi = 5,
            NiskotemperaturniKotlovi = 6,
            KondenzacijskiKotlovi = 7,
            KotloviNaBiomasu = 8,
            BrojOpcija = 9
        }
    }

        /// <summary>
        /// Rječnik vrijednosti po energentima koji se u PropertyGrid-u prikazuje kao jedan redak,
        /// a u .ToString() prikazuje sumu svih vrijednosti.
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        public class EnergijePoEnergentima_Collection<Tkey,TValue> : Dictionary<int,double>, ICustomTypeDescriptor
        {
            /// <summary>
            /// Each key is a fuel id, and it must exist in the fuel collection, because DisplayName
            /// and Description look it up.
            /// </summary>
            private string _opis;
            public string Opis
            {
                get { return _opis; }
                set { _opis = value; }
            }

            public EnergijePoEnergentima_Collection()
                : base()
            {
                _opis = "";
            }

            public EnergijePoEnergentima_Collection(int capacity)
                : base(capacity)
            {
                _opis = "";
            }

            public EnergijePoEnergentima_Collection(Dictionary<int, double> d)
                : base(d)
            {
                _opis = "";
            }

            #region ICustomTypeDescriptor explicit interface definitions
            // Most of the members here are default 
            // implementations that simply call the 
            // method of the base TypeDescriptor to 
            // get the default behavior.
            // However, you should pay attention to the 
            // following members:
            // GetProperties - in this example, the 
            // dictionary is iterated to create a 
            // collection of properites.
            // GetPropertyOwner - is in this example, used
            // to tell the property browser that this 
            // class is responsible for the properties
            // of this type.

            public String GetClassName()
            {
                return TypeDescriptor.GetClassName(this, true);
            }

            public AttributeCollection GetAttributes()
            {
                return TypeDescriptor.GetAttributes(this, true);
            }

            public String GetComponentName()
            {
                return TypeDescriptor.GetComponentName(this, true);
            }

            public TypeConverter GetConverter()
            {
                return TypeDescriptor.GetConverter(this, true);
            }

            public EventDescriptor GetDefaultEvent()
            {
                return TypeDescriptor.GetDefaultEvent(this, true);
            }

            public PropertyDescriptor GetDefaultProperty()
            {
                return TypeDescriptor.GetDefaultProperty(this, true);
            }

            public object GetEditor(Type editorBaseType)
            {
                return TypeDescriptor.GetEditor(this, editorBaseType, true);
            }

            public EventDescriptorCollection GetEvents(Attribute[] attributes)
            {
                return TypeDescriptor.GetEvents(this, attributes, true);
            }

            public EventDescriptorCollection GetEvents()
            {
                return TypeDescriptor.GetEvents(this, true);
            }

            /// <summary>
            /// Called to get the properties of this type. Returns one property per dictionary key.
            /// </summary>
            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                //Create a collection object to hold property descriptors
                ArrayList properties = new ArrayList();

                // Builds one read-only grid row per fuel key, each sharing the same Opis text.
                foreach (int key in this.Keys )
                    //Create a property descriptor for the dictionary entry and add to the property descriptor collection
                    properties.Add(new EnergijePoEnergentima_CollectionPropertyDescriptor(this,key,this.Opis));

                //Convert the list of PropertyDescriptors to a collection that the ICustomTypeDescriptor can use, and return it
                PropertyDescriptor[] props =
                    (PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor));

                return new PropertyDescriptorCollection(props);
            }

            /// <summary>
            /// Called to get the properties of this type.
            /// </summary>
            public PropertyDescriptorCollection GetProperties()
            {
                //Just call GetProperties with an empty Attribute array.
                return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
            }

            /// <summary>
            /// Called to get the object that owns the properties.
            /// </summary>
            public object GetPropertyOwner(PropertyDescriptor pd)
            {
                //This class is the owner of all the properties, therefore return this
                return this;
            }
            #endregion

            /// <summary>
            /// The grid shows this sum as the collapsed row value, formatted to two decimals. For
            /// example, 1.234 plus 2 is shown as "3.23", and an empty dictionary is shown as
            /// "0.00".
            /// </summary>
            public override string ToString()
            {
                double sum = 0.0;
                foreach (int key in this.Keys )
                    sum += base[key] ;

                // The result of this call is discarded, so it has no effect on the returned text.
                GetProperties();

                return String.Format("{0:0.00}", sum);
            }

        }//E o c EnergijePoEnergentima_Collection

        public class EnergijePoEnergentima_CollectionPropertyDescriptor : PropertyDescriptor
        {
            IDictionary _dictionary;
            object _key;
            string _opis;
            public EnergijePoEnergentima_CollectionPropertyDescriptor(IDictionary d, object key, string opis)
                : base(key.ToString(), null)
            {
                _dictionary = d;
                _key = key;
                _opis = opis;
            }

            public override AttributeCollection Attributes
            {
                get
                {
                    return new AttributeCollection(null);
                }
            }

            public override bool CanResetValue(object component)
            {
                return true;
            }

            public override Type ComponentType
            {
                get { return null; }
            }

            public override string DisplayName
            {
                get 
                {
                    // Find returns null for an unknown fuel id, and reading Naziv on that null
                    // would throw.
                    VrstaEnergenata_Record energent = VrstaEnergenata_Collection.Instance.Find((int)_key);
                    return energent.Naziv;
                }
            }

            public override string Description
            {
                get
                {
                    VrstaEnergenata_Record energent = VrstaEnergenata_Collection.Instance.Find((int)_key);
                    return this._opis + " za energent " + energent.Naziv.ToLower();
                }
            }

            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override string Name
            {
                get { return ""; }
            }

            public override Type PropertyType
            {
                // Reports double, but GetValue returns a formatted string; the grid displays that
                // text and leaves it read-only.
                get { return _dictionary[_key].GetType(); }
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return true;
            }

            /// <summary>
            /// SetValue would store an object into the double dictionary, which fails if the value
            /// is not a double; the grid never calls it because IsReadOnly is true.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                _dictionary[_key] = value;
            }

            public override object GetValue(object component)
            {
                return String.Format("{0:0.00}", _dictionary[_key]);
            }
        }//E o C PropertyDescriptor

}//E o ns TermotehnickiSustav.PodsustaviProizvodnje
