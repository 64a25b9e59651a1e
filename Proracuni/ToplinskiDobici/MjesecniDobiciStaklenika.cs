/*
 * Shows and edits the monthly Qss values of a ToplinskiDobitak, with one string property per month
 * and a read-only total. The source depends on NacinIzracunaStaklenika. When it is 1, each month
 * reads its strQss from OstaliMjesecniDobici and the total comes from UkupnoQss. For any other
 * value, the months read the Qss column of rows 0 to 11 of
 * LogProracunStaklenici.RezultatiProracuna and the total reads row 12. The setters always write
 * into OstaliMjesecniDobici, whatever the mode. Each mode change fires an event that runs
 * HandleReadOnlyAttribute, which switches the month properties between editable and read-only.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
    public class MjesecniDobiciStaklenika : Logika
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
            get { return "Mjesečni dobici kroz staklenike"; }
        }

        /// <summary>
        /// Must not be null: the constructor subscribes to its event at once, and every getter
        /// dereferences it without a check.
        /// </summary>
        private ToplinskiDobitak _toplinskiDobitak;

        public MjesecniDobiciStaklenika(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
            // The event's delegate list now references this object, so this object stays reachable
            // as long as toplinskiDobitak does, unless the handler is removed.
            _toplinskiDobitak.NacinIzracunaStaklenikaChanged += ToplinskiDobitak_NacinIzracunaStaklenikaChanged;
        }

        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
        }

        /// <summary>
        /// DefaultValue is the text 0,00 with a comma, so only that exact string matches the
        /// default; 0.00 with a point counts as a changed value.
        /// </summary>
        [DisplayName("Siječanj")]
        [Description("Toplinski dobici preko staklenika za mjesec siječanj [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Sijecanj
        {
            get
            {
                // Mode 1 returns the stored text as entered. Any other value, such as 0 or 2,
                // reads row 0 of the results table instead.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Sijecanj.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[0]["Qss"].ToString();
            }
            set
            {
                // Writes even when the mode is not 1. The value is kept in OstaliMjesecniDobici
                // but stays hidden until the mode switches to 1, because until then the getter
                // reads the results table.
                ToplinskiDobitak.OstaliMjesecniDobici.Sijecanj.strQss = value;
            }
        }

        [DisplayName("Veljača")]
        [Description("Toplinski dobici preko staklenika za mjesec veljaču [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Veljaca
        {
            get
            {
                // In the computed branch a DBNull cell converts to an empty string, so a month
                // without a result shows blank rather than 0,00.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Veljaca.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[1]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Veljaca.strQss = value;
            }
        }

        [DisplayName("Ožujak")]
        [Description("Toplinski dobici preko staklenika za mjesec ožujak [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Ozujak
        {
            get
            {
                // Ozujak pairs row 2 with OstaliMjesecniDobici.Ozujak, keeping the same position
                // as in the order Sijecanj to Prosinac; every month follows this pattern.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Ozujak.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[2]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Ozujak.strQss = value;
            }
        }

        [DisplayName("Travanj")]
        [Description("Toplinski dobici preko staklenika za mjesec travanj [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Travanj
        {
            get
            {
                // The mode is read again on every call, so changing NacinIzracunaStaklenika
                // changes what this getter returns at once, even before HandleReadOnlyAttribute
                // runs.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Travanj.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[3]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Travanj.strQss = value;
            }
        }

        [DisplayName("Svibanj")]
        [Description("Toplinski dobici preko staklenika za mjesec svibanj [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Svibanj
        {
            get
            {
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Svibanj.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[4]["Qss"].ToString();
            }
            set
            {
                // This setter raises no change event of its own.
                ToplinskiDobitak.OstaliMjesecniDobici.Svibanj.strQss = value;
            }
        }

        [DisplayName("Lipanj")]
        [Description("Toplinski dobici preko staklenika za mjesec lipanj [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Lipanj
        {
            get
            {
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Lipanj.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[5]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Lipanj.strQss = value;
            }
        }
        
        [DisplayName("Srpanj")]
        [Description("Toplinski dobici preko staklenika za mjesec srpanj [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Srpanj
        {
            get
            {
                // The row indices take RezultatiProracuna to list the months in order from row 0;
                // a table with fewer rows makes this getter throw.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Srpanj.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[6]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Srpanj.strQss = value;
            }
        }

        [DisplayName("Kolovoz")]
        [Description("Toplinski dobici preko staklenika za mjesec kolovoz [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Kolovoz
        {
            get
            {
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Kolovoz.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[7]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Kolovoz.strQss = value;
            }
        }

        [DisplayName("Rujan")]
        [Description("Toplinski dobici preko staklenika za mjesec rujan [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Rujan
        {
            get
            {
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Rujan.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[8]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Rujan.strQss = value;
            }
        }

        [DisplayName("Listopad")]
        [Description("Toplinski dobici preko staklenika za mjesec listopad [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Listopad
        {
            get
            {
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Listopad.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[9]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Listopad.strQss = value;
            }
        }

        [DisplayName("Studeni")]
        [Description("Toplinski dobici preko staklenika za mjesec studeni [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Studeni
        {
            get
            {
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Studeni.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[10]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Studeni.strQss = value;
            }
        }


        [DisplayName("Prosinac")]
        [Description("Toplinski dobici preko staklenika za mjesec prosinac [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string Prosinac
        {
            get
            {
                // Row 11 is the last month row; the total sits in row 12.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return ToplinskiDobitak.OstaliMjesecniDobici.Prosinac.strQss;
                else return ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[11]["Qss"].ToString();
            }
            set
            {
                ToplinskiDobitak.OstaliMjesecniDobici.Prosinac.strQss = value;
            }
        }

        /// <summary>
        /// Has no setter and is left out of HandleReadOnlyAttribute, so it stays read-only in both
        /// modes.
        /// </summary>
        [DisplayName("Ukupno")]
        [Description("Ukupni toplinski dobici preko staklenika [MJ].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Ukupno
        {
            get
            {
                // In mode 1, UkupnoQss is formatted to two decimals. Otherwise the getter takes
                // the Qss of row 12, so the results table needs at least 13 rows.
                if (ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                    return string.Format("{0:0.00}", ToplinskiDobitak.OstaliMjesecniDobici.UkupnoQss);
                else return string.Format("{0:0.00}", ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[12]["Qss"].ToString());
            }
        }

        /// <summary>
        /// This class calls the method only from the mode-change handler, not from the constructor.
        /// Until it runs, the month properties keep their declared ReadOnly(false).
        /// </summary>
        public void HandleReadOnlyAttribute()
        {
            // The months are editable only in mode 1, when their values come from
            // OstaliMjesecniDobici; in every other mode they are locked.
            bool isReadOnly = ToplinskiDobitak.NacinIzracunaStaklenika == 1 ?
                false : true;

            // Property names are passed as string literals, so renaming a month property means
            // updating its matching line here.
            this.EditAttribute<bool>("Sijecanj", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Veljaca", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Ozujak", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Travanj", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Svibanj", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Lipanj", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Srpanj", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Kolovoz", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Rujan", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Listopad", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Studeni", "isReadOnly", isReadOnly);
            this.EditAttribute<bool>("Prosinac", "isReadOnly", isReadOnly);

            // Fires only after all twelve flags are set, so there is one notification per mode
            // change rather than one per month.
            OnPropertyValueChanged();
        }

        public override string ToString()
        {
            // Converting the object to text yields the Ukupno total.
            return Ukupno;
        }

        private void ToplinskiDobitak_NacinIzracunaStaklenikaChanged(object sender, EventArgs e)
        {
            // Ignores the sender and the event arguments; any mode change, whatever the new value,
            // reapplies the read-only flags.
            this.HandleReadOnlyAttribute();
        }

        #endregion
    }
}
