/*
 * Read-only view over one heat-loss object, meant for a property grid. The string properties pass
 * through the annual and seasonal totals of the linked ToplinskiGubitak, and the two monthly
 * properties wrap its monthly arrays in MjesecneVrijednosti. These wrappers are created on first
 * access and kept.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Basics;

namespace Proracuni.ToplinskiGubici
{
    public class UkupniGubici : Logika
    {
        /// <summary>
        /// Set once in the constructor; every displayed value is read from it.
        /// </summary>
        private ToplinskiGubitak _toplinskiGubitak;

        private MjesecneVrijednosti _q_H_ht_m;
        private MjesecneVrijednosti _q_C_ht_m;
        public UkupniGubici(ToplinskiGubitak toplinskiGubitak)
        {
            _toplinskiGubitak = toplinskiGubitak;
        }

        /// <summary>
        /// Hidden in every project type and in the grid, so it serves only as the object's label.
        /// </summary>
        [GlavniProjektVisible(false), EnergetskiCertifikatVisible(false), Browsable(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Ukupni gubici topline";
            }
        }

        [Browsable(false)]
        public ToplinskiGubitak ToplinskiGubitak
        {
            get
            {
                return _toplinskiGubitak;
            }
        }

        [System.ComponentModel.DisplayName("Q H,ht"), System.ComponentModel.Description("Ukupni godišnji toplinski gubici [kWh]."), Browsable(true)]
        public string StrGodisnjiGubitak
        {
            get
            {
                // With no linked object the grid shows an empty string instead of failing.
                if (ToplinskiGubitak != null)
                {
                    return ToplinskiGubitak.StrGodisnjiGubitak;
                }
                return "";
            }
        }

        [System.ComponentModel.DisplayName("Q C,ht"), System.ComponentModel.Description("Ukupni godišnji toplinski gubici [kWh]."), Browsable(true)]
        public string StrGodisnjiGubitakC
        {
            get
            {
                if (ToplinskiGubitak != null)
                {
                    return ToplinskiGubitak.StrGodisnjiGubitakC;
                }
                return "";
            }
        }

        [System.ComponentModel.DisplayName("Sezonski gubici"), System.ComponentModel.Description("Ukupni sezonski toplinski gubici [kWh]."), Browsable(true)]
        public string StrSezonskiGubitak
        {
            get
            {
                if (ToplinskiGubitak != null)
                {
                    return ToplinskiGubitak.StrSezonskiGubitak;
                }
                return "";
            }
        }

        [Browsable(true)]
        [System.ComponentModel.Description("Toplinski gubici pojedinačno po mjesecima [kWh]."), System.ComponentModel.TypeConverter(typeof(MjesecniGubiciConverter)), System.ComponentModel.DisplayName("Q H,ht,m"), System.ComponentModel.ReadOnly(true)]
        public MjesecneVrijednosti Q_H_ht_m
        {
            get
            {
                // Built on first read and reused afterwards. Unlike the string properties, this
                // getter needs a non-null ToplinskiGubitak.
                if (_q_H_ht_m == null)
                {
                    _q_H_ht_m = new MjesecneVrijednosti(ToplinskiGubitak.Qm, 2);
                }
                return _q_H_ht_m;
            }
        }

        [System.ComponentModel.DisplayName("Q C,ht,m"), System.ComponentModel.Description("Toplinski gubici pojedinačno po mjesecima [kWh]."), System.ComponentModel.TypeConverter(typeof(MjesecniGubiciConverter)), Browsable(true), System.ComponentModel.ReadOnly(true)]
        public MjesecneVrijednosti Q_C_ht_m
        {
            get
            {
                if (_q_C_ht_m == null)
                {
                    // Cached in the same way as Q_H_ht_m, wrapping the cooling-side monthly array
                    // Q_C_ht.
                    _q_C_ht_m = new MjesecneVrijednosti(ToplinskiGubitak.Q_C_ht, 2);
                }
                return _q_C_ht_m;
            }
        }

        public override string ToString()
        {
            // When the object is shown as text, the annual heating loss string is displayed.
            return StrGodisnjiGubitak;
        }

        internal class MjesecniGubiciConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // The collapsed grid row shows no summary text. The expandable base converter
                // still lets the user open the monthly values.
                return "";
            }
        }
    }
}
