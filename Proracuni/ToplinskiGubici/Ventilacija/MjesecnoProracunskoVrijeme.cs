/*
 * Exposes a twelve-element float array as a Logika object whose slots appear as read-only string
 * properties, labelled t with a month name. The Description of each property gives the unit as
 * hours. Values are rounded to whole numbers for display. ObjectName returns a fixed label and is
 * hidden by Browsable(false) and by five custom visibility attributes set to false.
 */
using Basics;
using System.ComponentModel;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class MjesecnoProracunskoVrijeme : Logika
    {
        /// <summary>
        /// Stored by reference as passed. Getters read indexes 0 to 11, so a null or shorter array
        /// throws when a property is read.
        /// </summary>
        private float[] _vrijednosti = null;

        public MjesecnoProracunskoVrijeme(float[] vrijednosti)
            : base() 
        {
            this._vrijednosti = vrijednosti;            
        }

        /// <summary>
        /// Returns a constant label instead of a per-object name; it is hidden from the grid like
        /// the raw array.
        /// </summary>
        [Browsable(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Mjesečno proračunsko vrijeme";
            }
        }

        /// <summary>
        /// Raw values stay available to code but are kept out of the grid.
        /// </summary>
        [Browsable(false)]
        public float [] Vrijednosti
        {
            get { return this._vrijednosti; }
        }

        /// <summary>
        /// With the 0 format, a zero value prints as "0" in any culture, so it matches this
        /// DefaultValue without depending on the decimal separator.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Siječanj)")]
        [Description("Proračunsko vrijeme za mjesec siječanj [h].")]
        [DefaultValue("0")]
        public string Sijecanj
        {
            get
            {                
                // The 0 format rounds to a whole number; for example, 743.6 becomes 744 and 720
                // stays 720.
                return string.Format("{0:0}", this.Vrijednosti[0]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Veljača)")]
        [Description("Proračunsko vrijeme za mjesec veljaču [h].")]
        [DefaultValue("0")]
        public string Veljaca
        {
            get
            {                
                // Index 1 holds the second month's hours; each property below reads the next slot.
                return string.Format("{0:0}", this.Vrijednosti[1]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Ožujak)")]
        [Description("Proračunsko vrijeme za mjesec ožujak [h].")]
        [DefaultValue("0")]        
        public string Ozujak
        {
            get
            {                
                return string.Format("{0:0}", this.Vrijednosti[2]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Travanj)")]
        [Description("Proračunsko vrijeme za mjesec travanj [h].")]
        [DefaultValue("0")]
        public string Travanj
        {
            get
            {                
                return string.Format("{0:0}", this.Vrijednosti[3]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Svibanj)")]
        [Description("Proračunsko vrijeme za mjesec svibanj [h].")]
        [DefaultValue("0")]
        public string Svibanj
        {
            get
            {                
                // Index 4, the fifth slot, rounded the same way.
                return string.Format("{0:0}", this.Vrijednosti[4]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Lipanj)")]
        [Description("Proračunsko vrijeme za mjesec lipanj [h].")]
        [DefaultValue("0")]
        public string Lipanj
        {
            get
            {                
                return string.Format("{0:0}", this.Vrijednosti[5]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Srpanj)")]
        [Description("Proračunsko vrijeme za mjesec srpanj [h].")]
        [DefaultValue("0")]
        public string Srpanj
        {
            get
            {                
                return string.Format("{0:0}", this.Vrijednosti[6]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Kolovoz)")]
        [Description("Proračunsko vrijeme za mjesec kolovoz [h].")]
        [DefaultValue("0")]
        public string Kolovoz
        {
            get
            {                
                // Index 7, the eighth slot.
                return string.Format("{0:0}", this.Vrijednosti[7]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Rujan)")]
        [Description("Proračunsko vrijeme za mjesec rujan [h].")]
        [DefaultValue("0")]
        public string Rujan
        {
            get
            {                
                return string.Format("{0:0}", this.Vrijednosti[8]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Listopad)")]
        [Description("Proračunsko vrijeme za mjesec listopad [h].")]
        [DefaultValue("0")]
        public string Listopad
        {
            get
            {                
                return string.Format("{0:0}", this.Vrijednosti[9]);
            }
        }        

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Studeni)")]
        [Description("Proračunsko vrijeme za mjesec studeni [h].")]
        [DefaultValue("0")]
        public string Studeni
        {
            get
            {                
                // Index 10, the eleventh slot.
                return string.Format("{0:0}", this.Vrijednosti[10]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("t (Prosinac)")]
        [Description("Proračunsko vrijeme za mjesec prosinac [h].")]
        [DefaultValue("0")]
        public string Prosinac
        {
            get
            {                
                // Index 11 is the last slot read, so the array must hold all twelve values.
                return string.Format("{0:0}", this.Vrijednosti[11]);
            }
        }
    }
}
