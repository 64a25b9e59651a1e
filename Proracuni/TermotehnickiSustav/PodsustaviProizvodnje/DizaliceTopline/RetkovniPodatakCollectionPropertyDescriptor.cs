/*
 * Shows one row of a RetkovniPodatakCollection as a property in a property-grid style view. The
 * row object at the given index is looked up once in the constructor and kept. Its label and
 * description are built from the collection's TekstualniPodaci. Its value is shown as text with
 * two decimals. An edited value is parsed as a double and sent back through the collection's
 * UrediIznos rather than written to the row directly.
 */
using System.Text;
using System.ComponentModel;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    internal class RetkovniPodatakCollectionPropertyDescriptor : PropertyDescriptor
    {
       private RetkovniPodatakCollection _coll;
       private RetkovniPodatak _red;
       private int _index;
       private bool _isReadOnly;
       private StringBuilder sb;

       public RetkovniPodatakCollectionPropertyDescriptor(RetkovniPodatakCollection collection, 
           int index, bool isReadOnly)
       : base(index.ToString(), null) 
       {
           _coll = collection;
           _index = index;
           _isReadOnly = isReadOnly;
           // The indexer runs here, so an index outside the collection fails at construction
           // rather than on first display.
           _red = collection[index];
           sb = new StringBuilder();
       }

       public override AttributeCollection Attributes
       {
           get { return new AttributeCollection(null); }
       }

       public override bool CanResetValue(object component)
       {
           return true;
       }

       public override System.Type ComponentType
       {
           get { return null; }
       }

       public override string DisplayName
       {
           get 
           {
               // One StringBuilder is reused by DisplayName and Description, so it is emptied
               // before each use. For example, a Prefix of "Ucinak pri", a defining value of 35
               // and a Sufix of "°C" give "Ucinak pri 35 °C".
               sb.Length = 0;
               sb.Append(_coll.TekstualniPodaci.Prefix);
               sb.Append(" ");
               sb.Append(_red.DefinirajucaVrijednost);
               sb.Append(" ");
               sb.Append(_coll.TekstualniPodaci.Sufix);
               return sb.ToString();
           }
       }

       public override string Description
       {
           get 
           {
               sb.Length = 0;
               sb.Append(_coll.TekstualniPodaci.Description);
               return sb.ToString();
           }
       }

       public override bool IsReadOnly
       {
           get { return _isReadOnly; }
       }

       public override string Name
       {
           get { return ""; }
       }

       public override System.Type PropertyType
       {
           get { return _red.Iznos.GetType(); }
       }

       public override void ResetValue(object component)
       {
       }

       public override bool ShouldSerializeValue(object component)
       {
           return true;
       }

       public override void SetValue(object component, object value)
       {
           double temp = 0.0;

           // Text that does not parse as a double is silently ignored, and the row keeps its
           // previous amount.
           if (double.TryParse(value.ToString(), out temp))
           {
               // The flag is set only while UrediIznos runs. If that call throws, the flag stays
               // set.
               _red.ChkUnutarnjePostavljanje = true;
               // The update is addressed by the row's defining value, so the collection decides
               // which row receives the new amount.
               _coll.UrediIznos(_red.DefinirajucaVrijednost, temp);
               _red.ChkUnutarnjePostavljanje = false;
           }
       }

       public override object GetValue(object component)
       {
           // An amount of 12.345 is shown as "12.35", using the current culture's decimal
           // separator.
           return string.Format("{0:0.00}", _red.Iznos);
       }
    }
}
