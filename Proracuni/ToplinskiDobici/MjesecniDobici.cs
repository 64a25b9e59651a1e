/*
 * Presents the twelve monthly values of a ToplinskiDobitak as read-only strings, one property per
 * month, for display in a property grid. The properties Sijecanj to Prosinac read indices 0 to 11
 * of DobitakMjesecni and format each value with two decimals. Nothing is cached: every read goes
 * to the array as it is at that moment, so later changes to the array show up on the next read.
 * With no ToplinskiDobitak, every month reads as an empty string.
 */
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
    public class MjesecniDobici : Logika
    {
        #region Properties

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Mjesečni dobici"; }
        }

        /// <summary>
        /// Set once by the constructor and never replaced; it may be null.
        /// </summary>
        private ToplinskiDobitak _toplinskiDobitak;

        /// <summary>
        /// Passing null is allowed; every month property then returns an empty string instead of
        /// throwing.
        /// </summary>
        public MjesecniDobici(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
        }

        /// <summary>
        /// Hidden from the grid, so only the formatted month strings are listed.
        /// </summary>
        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
        }

        [DisplayName("Siječanj")]
        [Description("Toplinski dobici za siječanj [kWh].")]
        [Browsable(true)]
        public string StrDobitakSijecanj
        {
            get
            {
                // Example: DobitakMjesecni[0] = 1234.567 gives 1234.57. No format provider is
                // passed, so the decimal separator follows the current culture, giving 1234,57
                // under a Croatian culture.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[0]);
                else return "";
            }
        }

        [DisplayName("Veljača")]
        [Description("Toplinski dobici za veljaču [kWh].")]
        [Browsable(true)]
        public string StrDobitakVeljaca
        {
            get
            {
                // Indices are zero-based, so the month's position in the year is the index plus
                // one: Veljaca reads index 1.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[1]);
                else return "";
            }
        }

        [Browsable(true)]
        [Description("Toplinski dobici za ožujak [kWh].")]
        [DisplayName("Ožujak")]
        public string StrDobitakOzujak
        {
            get
            {
                // Values are padded to two decimals: 5 becomes 5.00 and 0 becomes 0.00.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[2]);
                else return "";
            }
        }

        [DisplayName("Travanj")]
        [Description("Toplinski dobici za travanj [kWh].")]
        [Browsable(true)]
        public string StrDobitakTravanj
        {
            get
            {
                // Negative values keep their sign, so -3.2 becomes -3.20.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[3]);
                else return "";
            }
        }

        [DisplayName("Svibanj")]
        [Description("Toplinski dobici za svibanj [kWh].")]
        [Browsable(true)]
        public string StrDobitakSvibanj
        {
            get
            {
                // The null check covers only ToplinskiDobitak; the array is indexed directly.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[4]);
                else return "";
            }
        }

        [DisplayName("Lipanj")]
        [Description("Toplinski dobici za lipanj [kWh].")]
        [Browsable(true)]
        public string StrDobitakLipanj
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[5]);
                else return "";
            }
        }

        [DisplayName("Srpanj")]
        [Description("Toplinski dobici za srpanj [kWh].")]
        [Browsable(true)]
        public string StrDobitakSrpanj
        {
            get
            {
                // This class raises no change event, so the value shown depends on when the getter
                // is next read.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[6]);
                else return "";
            }
        }

        [DisplayName("Kolovoz")]
        [Description("Toplinski dobici za kolovoz [kWh].")]
        [Browsable(true)]
        public string StrDobitakKolovoz
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[7]);
                else return "";
            }
        }

        [DisplayName("Rujan")]
        [Description("Toplinski dobici za rujan [kWh].")]
        [Browsable(true)]
        public string StrDobitakRujan
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[8]);
                else return "";
            }
        }

        [DisplayName("Listopad")]
        [Description("Toplinski dobici za listopad [kWh].")]
        [Browsable(true)]
        public string StrDobitakListopad
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[9]);
                else return "";
            }
        }

        [DisplayName("Studeni")]
        [Description("Toplinski dobici za studeni [kWh].")]
        [Browsable(true)]
        public string StrDobitakStudeni
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[10]);
                else return "";
            }
        }

        [DisplayName("Prosinac")]
        [Description("Toplinski dobici za prosinac [kWh].")]
        [Browsable(true)]
        public string StrDobitakProsinac
        {
            get
            {
                // Index 11 is the highest one read, so DobitakMjesecni must hold at least 12
                // entries or this getter throws.
                if (ToplinskiDobitak != null)
                    return string.Format("{0:0.00}", ToplinskiDobitak.DobitakMjesecni[11]);
                else return "";
            }
        }

        #endregion
    }
}
