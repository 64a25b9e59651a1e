/*
 * Turns one heat-loss object's monthly values into twelve read-only text properties, one per
 * month, for display in a property grid. The wrapped object is stored once by the constructor.
 * Each getter reads it at the moment it is called, so the text follows later recalculations of Qm
 * without rebuilding the wrapper. Only the month strings are shown in the grid: the object name
 * and the wrapped object are hidden.
 */
using Basics;
using Proracuni.Zone;
using System;
using System.ComponentModel;

namespace Proracuni.ToplinskiGubici
{
    public class MjesecniGubici : Logika
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced; it may be null, and every month
        /// getter checks for that.
        /// </summary>
        private ToplinskiGubitak _toplinskiGubitak;
        /// <summary>
        /// A null argument is accepted; the month properties then all return an empty string
        /// instead of throwing.
        /// </summary>
        public MjesecniGubici(ToplinskiGubitak toplinskiGubitak)
        {
            _toplinskiGubitak = toplinskiGubitak;
        }

        /// <summary>
        /// Hidden from the grid and in every project and building variant these attributes cover,
        /// so it serves only as a fixed label for the object.
        /// </summary>
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Mjesečni gubici topline"; }
        }

        /// <summary>
        /// Hidden so the grid lists only the formatted month values, not the nested object.
        /// </summary>
        [Browsable(false)]
        public ToplinskiGubitak ToplinskiGubitak
        {
            get { return _toplinskiGubitak; }
        }

        [DisplayName("Siječanj")]
        [Description("Toplinski gubici za siječanj [kWh].")]
        [Browsable(true)]
        public string StrGubitakSijecanj
        {
            // Index 0 is January, and the indexes rise by one per month up to 11 for December, so
            // Qm needs at least twelve entries. The "0.00" format rounds to two decimals, e.g.
            // 1234.567 becomes "1234.57", using the current culture's decimal separator.
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[0]); } else { return ""; } }
        }

        [Browsable(true)]
        [Description("Toplinski gubici za veljača [kWh].")]
        [DisplayName("Veljača")]
        public string StrGubitakVeljaca
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[1]); } else { return ""; } }
        }

        [DisplayName("Ožujak")]
        [Description("Toplinski gubici za ožujak [kWh].")]
        [Browsable(true)]
        public string StrGubitakOzujak
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[2]); } else { return ""; } }
        }

        [DisplayName("Travanj")]
        [Description("Toplinski gubici za travanj [kWh].")]
        [Browsable(true)]
        public string StrGubitakTravanj
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[3]); } else { return ""; } }
        }

        [DisplayName("Svibanj")]
        [Description("Toplinski gubici za svibanj [kWh].")]
        [Browsable(true)]
        public string StrGubitakSvibanj
        {
            // Index 4 is May; the value is read fresh from Qm on each call, not cached.
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[4]); } else { return ""; } }
        }

        [DisplayName("Lipanj")]
        [Description("Toplinski gubici za lipanj [kWh].")]
        [Browsable(true)]
        public string StrGubitakLipanj
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[5]); } else { return ""; } }
        }

        [DisplayName("Srpanj")]
        [Description("Toplinski gubici za srpanj [kWh].")]
        [Browsable(true)]
        public string StrGubitakSrpanj
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[6]); } else { return ""; } }
        }

        [DisplayName("Kolovoz")]
        [Description("Toplinski gubici za kolovoz [kWh].")]
        [Browsable(true)]
        public string StrGubitakKolovoz
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[7]); } else { return ""; } }
        }

        [DisplayName("Rujan")]
        [Description("Toplinski gubici za rujan [kWh].")]
        [Browsable(true)]
        public string StrGubitakRujan
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[8]); } else { return ""; } }
        }

        [DisplayName("Listopad")]
        [Description("Toplinski gubici za listopad [kWh].")]
        [Browsable(true)]
        public string StrGubitakListopad
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[9]); } else { return ""; } }
        }

        [Description("Toplinski gubici za studeni [kWh].")]
        [DisplayName("Studeni")]
        [Browsable(true)]
        public string StrGubitakStudeni
        {
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[10]); } else { return ""; } }
        }

        [DisplayName("Prosinac")]
        [Description("Toplinski gubici za prosinac [kWh].")]
        [Browsable(true)]
        public string StrGubitakProsinac
        {
            // The last month reads index 11, the highest index any getter uses.
            get { if (ToplinskiGubitak != null) { return String.Format("{0:0.00}", ToplinskiGubitak.Qm[11]); } else { return ""; } }
        }

    }

}
