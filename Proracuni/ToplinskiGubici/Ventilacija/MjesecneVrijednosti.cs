/*
 * Presents an array of twelve floats as a read-only grid row. Each of twelve string properties,
 * labelled with a month name through DisplayName, formats one array slot to three decimal places.
 * The array reference is stored as given, so later changes to the caller's array show up on the
 * next read.
 */
using Basics;
using System.ComponentModel;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class MjesecneVrijednosti : GridObject
    {
        /// <summary>
        /// Getters read indexes 0 to 11, so the array needs at least twelve elements; a null or
        /// shorter array makes a getter throw when it is read.
        /// </summary>
        private float[] _vrijednosti = null;
        public MjesecneVrijednosti(float[] vrijednosti) :base()
        {
            this._vrijednosti = vrijednosti;            
        }

        /// <summary>
        /// Hidden from the grid by Browsable(false), so the raw array is reachable only from code.
        /// </summary>
        [Browsable(false)]
        public float [] Vrijednosti
        {
            get { return this._vrijednosti; }
        }

        /// <summary>
        /// Browsable and ReadOnly let a PropertyGrid show the value without allowing edits.
        /// DefaultValue is compared with the returned string, so "0,000" matches only when the
        /// current culture uses a comma as decimal separator.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Siječanj")]    
        [Description("")]
        [DefaultValue("0,000")]
        public string Sijecanj
        {
            get
            {                
                // The 0.000 format rounds to three decimals with the current culture's separator;
                // for example, 1.23456f becomes 1.235 (or 1,235).
                return string.Format("{0:0.000}", this.Vrijednosti[0]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Veljača")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Veljaca
        {
            get
            {                
                // Index 1 is the second month; each later property reads the next slot.
                return string.Format("{0:0.000}", this.Vrijednosti[1]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Ožujak")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Ozujak
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[2]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Travanj")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Travanj
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[3]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Svibanj")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Svibanj
        {
            get
            {                
                // Index 4, the fifth slot, formatted the same way as the others.
                return string.Format("{0:0.000}", this.Vrijednosti[4]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Lipanj")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Lipanj
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[5]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Srpanj")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Srpanj
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[6]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Kolovoz")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Kolovoz
        {
            get
            {                
                // Index 7, the eighth slot.
                return string.Format("{0:0.000}", this.Vrijednosti[7]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Rujan")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Rujan
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[8]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Listopad")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Listopad
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[9]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Studeni")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Studeni
        {
            get
            {                
                return string.Format("{0:0.000}", this.Vrijednosti[10]);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Prosinac")]
        [Description("")]
        [DefaultValue("0,000")]
        public string Prosinac
        {
            get
            {                
                // Index 11 is the highest slot read, which is why twelve elements are required.
                return string.Format("{0:0.000}", this.Vrijednosti[11]);
            }
        }
    }
}
