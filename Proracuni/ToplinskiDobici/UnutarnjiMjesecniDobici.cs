/*
 * Wraps a ToplinskiDobitak for display in a property grid, turning each entry of its QIntMjesecni
 * array and its Q_int total into text. Nothing is cached. Every getter reads the record at the
 * moment the grid asks, so the figures follow any recalculation of the record without this object
 * being rebuilt. With no record, every value shows as an empty string.
 */
using System.ComponentModel;

using Basics;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// Read-only grid view of the twelve monthly internal gains Q_int of a ToplinskiDobitak, in kWh
    /// with two decimals, and their yearly total.
    /// </summary>
    public class UnutarnjiMjesecniDobici : Logika
    {
        #region Properties

        /// <summary>
        /// With Browsable and every view attribute false, the name never appears as a grid row in
        /// any project or building type.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Unutarnji mjesečni dobici"; }
        }

        /// <summary>
        /// Set only by the constructor and may be null, which is why every getter checks it before
        /// reading.
        /// </summary>
        private ToplinskiDobitak _toplinskiDobitak;

        public UnutarnjiMjesecniDobici(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
        }

        /// <summary>
        /// Hidden so that the grid lists only the month rows and the total.
        /// </summary>
        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
        }

        /// <summary>
        /// Months map to indices 0 (January) through 11 (December) of QIntMjesecni, so that array
        /// is read as holding twelve entries.
        /// </summary>
        [DisplayName("Siječanj")]
        [Description("Unutarnji toplinski dobici za siječanj [kWh].")]
        [Browsable(true)]
        public string StrSijecanj
        {
            get
            {
                // The {0:0.00} pattern rounds to two decimals and uses the current culture's
                // decimal separator. For example, 1234.567 shows as 1234.57, or as 1234,57 under a
                // comma culture.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[0]);
                else return "";
            }
        }

        [DisplayName("Veljača")]
        [Description("Unutarnji toplinski dobici za veljaču [kWh].")]
        [Browsable(true)]
        public string StrVeljaca
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[1]);
                else return "";
            }
        }

        [DisplayName("Ožujak")]
        [Description("Unutarnji toplinski dobici za ožujak [kWh].")]
        [Browsable(true)]
        public string StrOzujak
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[2]);
                else return "";
            }
        }

        [DisplayName("Travanj")]
        [Description("Unutarnji toplinski dobici za travanj [kWh].")]
        [Browsable(true)]
        public string StrTravanj
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[3]);
                else return "";
            }
        }

        [DisplayName("Svibanj")]
        [Description("Unutarnji toplinski dobici za svibanj [kWh].")]
        [Browsable(true)]
        public string StrSvibanj
        {
            get
            {
                // Index 4 is May; each month getter differs from the others only in its index.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[4]);
                else return "";
            }
        }

        [DisplayName("Lipanj")]
        [Description("Unutarnji toplinski dobici za lipanj [kWh].")]
        [Browsable(true)]
        public string StrLipanj
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[5]);
                else return "";
            }
        }

        [DisplayName("Srpanj")]
        [Description("Unutarnji toplinski dobici za srpanj [kWh].")]
        [Browsable(true)]
        public string StrSrpanj
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[6]);
                else return "";
            }
        }

        [DisplayName("Kolovoz")]
        [Description("Unutarnji toplinski dobici za kolovoz [kWh].")]
        [Browsable(true)]
        public string StrKolovoz
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[7]);
                else return "";
            }
        }

        [DisplayName("Rujan")]
        [Description("Unutarnji toplinski dobici za rujan [kWh].")]
        [Browsable(true)]
        public string StrRujan
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[8]);
                else return "";
            }
        }

        [DisplayName("Listopad")]
        [Description("Unutarnji toplinski dobici za listopad [kWh].")]
        [Browsable(true)]
        public string StrListopad
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[9]);
                else return "";
            }
        }

        [DisplayName("Studeni")]
        [Description("Unutarnji toplinski dobici za studeni [kWh].")]
        [Browsable(true)]
        public string StrStudeni
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[10]);
                else return "";
            }
        }

        [DisplayName("Prosinac")]
        [Description("Unutarnji toplinski dobici za prosinac [kWh].")]
        [Browsable(true)]
        public string StrProsinac
        {
            get
            {
                // Index 11 is the last month, December.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.QIntMjesecni[11]);
                else return "";
            }
        }

        /// <summary>
        /// The total is the record's own Q_int, not a sum of the twelve formatted strings, so the
        /// monthly rounding does not change it.
        /// </summary>
        [DisplayName("Ukupno")]
        [Description("Ukupni unutarnji toplinski dobici [kWh].")]
        [Browsable(true)]
        public string Ukupno
        {
            get
            {
                // Formatted the same way as the months, two decimals in the current culture.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.Q_int);
                else return "";
            }
        }

        #endregion
    }
}
