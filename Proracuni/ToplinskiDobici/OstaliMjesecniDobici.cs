/*
 * Shows the twelve monthly gain coefficient objects held by a ToplinskiDobitak as separately
 * named, expandable property-grid rows, one per calendar month, and totals them. Each month
 * property reads the wrapped object's Mjeseci collection at a fixed position from 0 for January to
 * 11 for December, so the grid edits whatever those entries are. Ukupno parses and adds each
 * month's strSum text, while UkupnoQss adds their float Qss values. HandleReadOnlyAttributes
 * passes the same call on to every month, and the nested converter lets each month row expand.
 */
using System;
using Basics;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace Proracuni.ToplinskiDobici
{
    public class OstaliMjesecniDobici : Logika
    {
        #region Attributes

        /// <summary>
        /// Source of every month property and both totals; it is set only by the constructor and
        /// never reassigned here.
        /// </summary>
        private ToplinskiDobitak _toplinskiDobitak;

        #endregion

        #region Constructors

        /// <summary>
        /// The argument is stored without a null check, so a null value only fails later, with a
        /// NullReferenceException, when a month property or a total is first read.
        /// </summary>
        public OstaliMjesecniDobici(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the grid in every project-type view and also by Browsable(false); the
        /// returned display name is fixed text.
        /// </summary>
        [IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), Browsable(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Ostali mjesečni dobici"; }
        }

        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
        }

        /// <summary>
        /// Months map to positions by calendar order, with Sijecanj at 0. Mjeseci therefore needs
        /// at least twelve entries, or reading the later months fails with an index error.
        /// </summary>
        [DisplayName("Siječanj"), Description("Definira ostale dobitke za mjesec siječanj."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Sijecanj
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[0];
            }
        }

        [DisplayName("Veljača"), Description("Definira ostale dobitke za mjesec veljaču."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Veljaca
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[1];
            }
        }

        [DisplayName("Ožujak"), Description("Definira ostale dobitke za mjesec ožujak."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Ozujak
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[2];
            }
        }

        [DisplayName("Travanj"), Description("Definira ostale dobitke za mjesec travanj."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Travanj
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[3];
            }
        }

        [DisplayName("Svibanj"), Description("Definira ostale dobitke za mjesec svibanj."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Svibanj
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[4];
            }
        }

        [DisplayName("Lipanj"), Description("Definira ostale dobitke za mjesec lipanj."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Lipanj
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[5];
            }
        }

        [DisplayName("Srpanj"), Description("Definira ostale dobitke za mjesec srpanj."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Srpanj
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[6];
            }
        }

        [DisplayName("Kolovoz"), Description("Definira ostale dobitke za mjesec kolovoz."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Kolovoz
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[7];
            }
        }

        [DisplayName("Rujan"), Description("Definira ostale dobitke za mjesec rujan."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Rujan
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[8];
            }
        }

        [DisplayName("Listopad"), Description("Definira ostale dobitke za mjesec listopad."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Listopad
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[9];
            }
        }

        [DisplayName("Studeni"), Description("Definira ostale dobitke za mjesec studeni."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Studeni
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[10];
            }
        }

        [DisplayName("Prosinac"), Description("Definira ostale dobitke za mjesec prosinac."), Browsable(true), ReadOnly(false), TypeConverter(typeof(inMjeseci))]
        public DobitakMjesecniKoeficijenti Prosinac
        {
            get
            {
                return ToplinskiDobitak.Mjeseci[11];
            }
        }

        /// <summary>
        /// Recomputed on every read and formatted with N2 in the current culture. For example, a
        /// sum of 1234.5 shows as "1,234.50" under en-US and as "1.234,50" under a Croatian
        /// culture. The grid shows it read-only.
        /// </summary>
        [Description("Prikazuje ukupne ostale dobitke topline [MJ]."), Browsable(true), ReadOnly(true)]
        public string Ukupno
        {
            get
            {
                return IzracunajUkupno().ToString("N2");
            }
        }

        [Browsable(false)]
        public float UkupnoQss
        {
            get
            {
                return IzracunajUkupnoQss();
            }
        }

        #endregion

        #region Methods

        private double    IzracunajUkupno()
        {
            double   sum = 0;
            sum = sum + Convert.ToDouble(Sijecanj.strSum) + Convert.ToDouble(Veljaca.strSum) + Convert.ToDouble(Ozujak.strSum) + Convert.ToDouble(Travanj.strSum) + Convert.ToDouble(Svibanj.strSum) + Convert.ToDouble(Lipanj.strSum) + Convert.ToDouble(Srpanj.strSum) + Convert.ToDouble(Kolovoz.strSum) + Convert.ToDouble(Rujan.strSum) + Convert.ToDouble(Listopad.strSum) + Convert.ToDouble(Studeni.strSum) + Convert.ToDouble(Prosinac.strSum);
            return sum;
        }

        /// <summary>
        /// Adds the months' Qss floats directly, with no string parsing, so it cannot hit the
        /// format errors of IzracunajUkupno. Its result reaches callers only through UkupnoQss,
        /// which is hidden from the grid.
        /// </summary>
        private float IzracunajUkupnoQss()
        {
            return Sijecanj.Qss + Veljaca.Qss + Ozujak.Qss +  Travanj.Qss + Svibanj.Qss + Lipanj.Qss + Srpanj.Qss + Kolovoz.Qss + Rujan.Qss + Listopad.Qss + Studeni.Qss + Prosinac.Qss;
        }

        

        /// <summary>
        /// Forwards to each month's HandleReadOnlyAttribute in calendar order, from January to
        /// December. What that call changes is defined by DobitakMjesecniKoeficijenti itself.
        /// </summary>
        public void HandleReadOnlyAttributes()
        {
            Sijecanj.HandleReadOnlyAttribute();
            Veljaca.HandleReadOnlyAttribute();
            Ozujak.HandleReadOnlyAttribute();
            Travanj.HandleReadOnlyAttribute();
            Svibanj.HandleReadOnlyAttribute();
            Lipanj.HandleReadOnlyAttribute();
            Srpanj.HandleReadOnlyAttribute();
            Kolovoz.HandleReadOnlyAttribute();
            Rujan.HandleReadOnlyAttribute();
            Listopad.HandleReadOnlyAttribute();
            Studeni.HandleReadOnlyAttribute();
            Prosinac.HandleReadOnlyAttribute();
        }

        #endregion
        
        /// <summary>
        /// Deriving from ExpandableObjectConverter lets the grid expand a month row to edit that
        /// month's own properties. The ConvertTo override controls the text shown on the collapsed
        /// row.
        /// </summary>
        internal class inMjeseci : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                // Returns an empty string whatever the destination type, so a collapsed month row
                // shows blank text instead of the object's type name.
                return "";
            }

        }
    }
}
