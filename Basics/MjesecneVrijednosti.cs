/*
 * Wraps a float array for display in a property grid and shows it as twelve read-only strings.
 * Each month property reads one fixed index, from 0 for Sijecanj to 11 for Prosinac, and formats
 * it with the decimal count chosen at construction. The raw array is hidden from the grid but
 * stays reachable through Vrijednosti, and getSumaMjesecnihVrijednosti totals it. No state is
 * shared beyond the array and the decimal count, and every getter reads the array afresh, so no
 * call order is needed.
 */
using System.ComponentModel;

namespace Basics
{
     /// <summary>
     /// Twelve monthly values shown read-only in the grid, one string property per month.
     /// </summary>
     public class MjesecneVrijednosti : GridObject
    {
        /// <summary>
        /// The caller's array itself, not a copy. Element i feeds the i-th month property, so
        /// writes the owner makes to the array show up on the grid's next read.
        /// </summary>
        private float[]
            _vrijednosti;
        /// <summary>
        /// Set only in the constructor, so every month property formats with the same number of
        /// decimals for the object's whole lifetime.
        /// </summary>
        private int
            _brojDecimala;

        /// <summary>
        /// The array is kept by reference and not checked; it needs at least 12 elements or a month
        /// getter throws.
        /// </summary>
        public MjesecneVrijednosti(float[] vrijednosti, int brojDecimala = 2)
        {
            // A null array is accepted here; the failure only appears later, when a month getter
            // or the sum reads it.
            _vrijednosti = vrijednosti;
            // 0, 1 and 2 select that many decimals; any other value, negative included, gives
            // three.
            _brojDecimala = brojDecimala;
        }

        #region property Vrijednosti
        /// <summary>
        /// Keeps the raw floats out of the grid, so only the formatted month strings are listed.
        /// There is no setter, but callers can still change single elements through the returned
        /// array.
        /// </summary>
        [Browsable(false)]
        public float[] Vrijednosti
        {
            get
            {
                return _vrijednosti;
            }
        }
        #endregion

        /// <summary>
        /// Vraća sumu svih mjesečnih vrijednosti.
        /// </summary>
        /// <returns></returns>
        public double getSumaMjesecnihVrijednosti()
        {
            // Summed in double, though each element is a float, so the sum carries float rounding
            // of each month.
            double suma = 0;
            // Iterates every element, so an array longer than twelve adds its extra elements to
            // the sum even though no month property shows them. An empty array gives 0, and a null
            // one throws here.
            foreach (var item in Vrijednosti)
            {
                suma += item;
            }

            return suma;
        }

        /// <summary>
        /// The getter returns a computed string regardless of DefaultValue; "0,000" only affects
        /// how the grid marks the value as default or not.
        /// </summary>
        [DefaultValue("0,000")]
        [DisplayName("Siječanj")]
        [Description("")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Sijecanj
        {
            get
            {
                
                // Formatting uses the current culture, so the decimal separator may be "," or ".".
                // Example: 3.14159 with 2 decimals gives "3.14" or "3,14".
                switch (_brojDecimala)
                {
                    case 0:
                   // Rounds to a whole number, e.g. 2.5 shows as "3".
                   return string.Format("{0:0}", Vrijednosti[0]);
                    // One decimal, rounded. Example: 2.46 gives "2.5", and a whole 4 gives "4.0",
                    // since the pattern pads with zeros.
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[0]);
                      // Two decimals, padded the same way. Example: 7 gives "7.00".
                      case 2:
                        return string.Format("{0:0.00}", Vrijednosti[0]);
                    
                  // Reached for 3 and also for any unlisted count. Example: 1.5 gives "1.500".
                  default:
                        return string.Format("{0:0.000}", Vrijednosti[0]);
                    
                }
            }
        }
        
        /// <summary>
        /// "0,000" equals the displayed text only when three decimals are used under a culture
        /// whose separator is a comma. With other settings a zero value is never shown in its
        /// default form.
        /// </summary>
        [DefaultValue("0,000")]
        [DisplayName("Veljača")]
        [Description("")]
        [ReadOnly(true)]

        [Browsable(true)]
        public string Veljaca
        {
            // The same four-way format choice as Sijecanj, applied to element 1. Every month
            // repeats this switch, so a change to the formatting has to be made in all twelve
            // getters.
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return string.Format("{0:0}", Vrijednosti[1]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[1]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[1]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[1]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Ožujak")]
        [Description("")]
        [ReadOnly(true)]
        [Browsable(true)]

        public string Ozujak
        {
            // Element 2; with 0 decimals, 0.4 shows as "0".
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return string.Format("{0:0}", Vrijednosti[2]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[2]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[2]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[2]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Travanj")]
        [Description("")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Travanj
        {
            // Element 3. The switch is evaluated on each read, so the grid always shows the
            // array's current value.
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return string.Format("{0:0}", Vrijednosti[3]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[3]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[3]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[3]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Svibanj")]
        [Description("")]
        [Browsable(true)]

        [ReadOnly(true)]
        public string Svibanj
        {
            // Element 4, formatted like the months above it.
            get
            {
                switch (_brojDecimala)
                {
                        case 0:
                        return string.Format("{0:0}", Vrijednosti[4]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[4]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[4]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[4]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Lipanj")]
        [Description("")]
        [ReadOnly(true)]
        [Browsable(true)]


        public string Lipanj
        {
            // Element 5; with 2 decimals, 10.004 shows as "10.00".
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return string.Format("{0:0}", Vrijednosti[5]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[5]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[5]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[5]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Srpanj")]
        [Description("")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Srpanj
        {
            // Element 6. An array of only six elements would throw here, one past its end.
            get
            {
                switch (_brojDecimala)
                {
                        case 0:
                        return string.Format("{0:0}", Vrijednosti[6]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[6]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[6]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[6]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Kolovoz")]
        [Description("")]
        [Browsable(true)]
        [ReadOnly(true)]

        public string Kolovoz
        {
            // Element 7, with the same culture-dependent separator.
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return string.Format("{0:0}", Vrijednosti[7]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[7]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[7]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[7]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Rujan")]
        [Description("")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Rujan
        {
            // Element 8; with 1 decimal, 0.04 shows as "0.0".
            get
            {
               switch (_brojDecimala)
                {
                   case 0:
                        return string.Format("{0:0}", Vrijednosti[8]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[8]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[8]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[8]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Listopad")]
        [Description("")]
        [ReadOnly(true)]
        [Browsable(true)]

        public string Listopad
        {
            // Element 9, formatted like the months above it.
            get
            {
                switch (_brojDecimala)
                {
                       case 0:
                        return string.Format("{0:0}", Vrijednosti[9]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[9]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[9]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[9]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Studeni")]
        [Description("")]
        [ReadOnly(true)]
        [Browsable(true)]

        public string Studeni
        {
            // Element 10, the second-to-last index any getter reads.
            get
            {
                switch (_brojDecimala)
                {
                        case 0:
                        return string.Format("{0:0}", Vrijednosti[10]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[10]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[10]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[10]);

                }
            }
        }
        
        [DefaultValue("0,000")]
        [DisplayName("Prosinac")]
        [Description("")]
        [Browsable(true)]
        [ReadOnly(true)]

        public string Prosinac
        {
            // Element 11 is the highest index a month property reads, so twelve elements are the
            // minimum that lets the grid list every month without an exception.
            get
            {
                switch (_brojDecimala)
                {
                        case 0:
                        return string.Format("{0:0}", Vrijednosti[11]);
                    case 1:
                        return string.Format("{0:0.0}", Vrijednosti[11]);
                    case 2:
                        return string.Format("{0:0.00}", Vrijednosti[11]);
                    default:
                        return string.Format("{0:0.000}", Vrijednosti[11]);

                }
            }
        }

       
    }

 

   
}
