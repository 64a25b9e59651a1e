/*
 * Builds tables that check each window or door opening's fRsi value against a limit, and keeps
 * those tables up to date on the objects that show them. One lazily created instance subscribes in
 * its constructor to a shared event and to three events of OtvorCollection. Each handler works out
 * which building element is affected and calls AzurirajDifuzijuOtvora. That method stores one
 * table on the element's LogProracunDifuzije and another on its Zona. DisposeSingleton detaches
 * the handlers and clears the instance, so the next Instance access builds a new object that
 * subscribes again.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using DataBase;

using Proracuni.Otvori;
using Proracuni.GradjevniDijelovi;
using Proracuni.Zone;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.Otvori
{
    public class OtvorProracunDifuzije
    {
        /// <summary>
        /// Holds the single shared object; it is null until the first Instance access and again
        /// after DisposeSingleton.
        /// </summary>
        private static OtvorProracunDifuzije instance;
        /// <summary>
        /// The constructor is private, so only Instance can create the object, and the handlers are
        /// attached exactly once per object created.
        /// </summary>
        private OtvorProracunDifuzije()
        {
            SubscribeEvents();
        }

        public static OtvorProracunDifuzije Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OtvorProracunDifuzije();
                }
                return instance;
            }
        }
        private void SubscribeEvents()
        {
            SharedEvents.OtvorDifuzijaChange += new EventHandler(Events_OtvorDifuzijaChange);

            OtvorCollection.Instance.ObjectRemoved += new EventHandler(OtvorCollection_ObjectRemoved);
            OtvorCollection.Instance.GradjevniDioChanged += new EventHandler(OtvorCollection_GradjevniDioChanged);
            OtvorCollection.Instance.OtvorDifuzijaChanged += new EventHandler(OtvorCollection_OtvorDifuzijaChanged);
        }
        /// <summary>
        /// Removal works even with new delegate objects, because .NET matches delegates by target
        /// and method, so these equal the ones added in SubscribeEvents.
        /// </summary>
        private void UnsubscribeEvents()
        {
            SharedEvents.OtvorDifuzijaChange -= new EventHandler(Events_OtvorDifuzijaChange);

            OtvorCollection.Instance.ObjectRemoved -= new EventHandler(OtvorCollection_ObjectRemoved);
            OtvorCollection.Instance.GradjevniDioChanged -= new EventHandler(OtvorCollection_GradjevniDioChanged);
            OtvorCollection.Instance.OtvorDifuzijaChanged -= new EventHandler(OtvorCollection_OtvorDifuzijaChanged);
        }
        public void DisposeSingleton()
        {
            UnsubscribeEvents();
            instance = null;
            GC.Collect();
        }

        /// <summary>
        /// Both table builders use this column set; each DataColumn built from a name alone has
        /// type string, so the bool in Zadovoljava is stored as text.
        /// </summary>
        DataColumn[] GetLightweightColumns()
        {
            DataColumn[] colArray = new DataColumn[]
			{
				new DataColumn("Otvor"),
				new DataColumn("fRsi"),
                new DataColumn("fRsiMax"),
                new DataColumn("Theta_min"),
                new DataColumn("Zadovoljava"),
			};
            colArray[0].Caption = "Otvor";
            colArray[1].Caption = "fRsi";
            colArray[2].Caption = "fRsiMax";
            colArray[3].Caption = "Theta_min";
            colArray[4].Caption = "Zadovoljava";
            
            return colArray;
        }
        /// <summary>
        /// Builds one row for each opening that GetListByGradjevniDio links to this element, and
        /// compares it with the element's own computed limit.
        /// </summary>
        public DataTable GetLightweightTable(GradjevniDio gradjevniDio)
        {
            float uw = 0;
            float RsiOtvora = Settings.Instance.RsiOtvora;
            float fRsi = 0;
            Grad activeGrad = SharedGlobals.Instance.ActiveGrad as Grad;

            DataTable table = new DataTable();

            DataColumn[] cols = GetLightweightColumns();
            
            table.Columns.AddRange(cols);

            List<Otvor> otvorList = OtvorCollection.Instance.GetListByGradjevniDio(gradjevniDio);

            DataRow row;

            foreach (Otvor otvor in otvorList)
            {
                // Openings with CheckedDioProceljaBool false get no row at all.
                if (otvor.CheckedDioProceljaBool == false)
                {
                    continue;
                }
                row = table.NewRow();

                uw = otvor.Uw;
                // This equals 1 - Uw*RsiOtvora; with Uw 1.4 and RsiOtvora 0.13, 1/uw is 0.714 and
                // fRsi is (0.714-0.13)/0.714 = 0.818. A Uw of 0 gives infinity divided by
                // infinity, which is NaN.
                fRsi = (1 / uw - RsiOtvora) / (1 / uw);

                // Any value that NumberIsValid rejects is shown and compared as 0.
                if (!SharedGlobals.NumberIsValid(fRsi))
                {
                    fRsi = 0;
                }

                row["Otvor"] = otvor.NazivOtvora;
                // Two decimals in the current culture, so 0.818 is shown as 0.82.
                row["fRsi"] = string.Format("{0:0.00}", fRsi);
                // The limit shown is the element's stored string, while the check below uses its
                // numeric IzracunatiFRsi.
                row["fRsiMax"] = gradjevniDio.LogProracunDifuzije.StrIzracunatiFRsi;
                row["Theta_min"] = activeGrad.OstaleTemperature.strTheta_P1_God;
                // The comparison is strict, so an fRsi equal to the limit is marked as not
                // satisfying it.
                row["Zadovoljava"] = fRsi > gradjevniDio.LogProracunDifuzije.IzracunatiFRsi;
                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary>
        /// Same columns, but the rows come from the zone's openings returned by
        /// GetListByNoneGradjevniDio, and the limit is computed for each opening; gradjevniDio
        /// supplies only its Zona and its LogProracunDifuzije calculator.
        /// </summary>
        public DataTable GetLightweightTableOther(GradjevniDio gradjevniDio)
        {
            float uw = 0;
            float RsiOtvora = Settings.Instance.RsiOtvora;
            float fRsi = 0;
            float fRsiMax = 0;
            Grad activeGrad = SharedGlobals.Instance.ActiveGrad as Grad;

            DataTable table = new DataTable();

            DataColumn[] cols = GetLightweightColumns();

            table.Columns.AddRange(cols);

            List<Otvor> otvorList = OtvorCollection.Instance.GetListByNoneGradjevniDio(gradjevniDio.Zona);

            DataTable tableTemp;
            DataRow row;

            foreach (Otvor otvor in otvorList)
            {
                if (otvor.CheckedDioProceljaBool == false)
                {
                    continue;
                }

                // The opening's own humidity settings (method id, type id, TxtN, TxtG) select a
                // table, and OdrediFRsiMax reduces that table to this opening's limit.
                tableTemp = gradjevniDio.LogProracunDifuzije.GetFRsiTable(otvor.NacinPovrsinskeVlaznosti.Id, otvor.TipPovrsinskeVlaznosti.Id, otvor.TxtN, otvor.TxtG);
                fRsiMax = gradjevniDio.LogProracunDifuzije.OdrediFRsiMax(tableTemp);

                row = table.NewRow();

                uw = otvor.Uw;
                fRsi = (1 / uw - RsiOtvora) / (1 / uw);

                if (!SharedGlobals.NumberIsValid(fRsi))
                {
                    fRsi = 0;
                }

                row["Otvor"] = otvor.NazivOtvora;
                row["fRsi"] = string.Format("{0:0.00}", fRsi);
                // Here the limit is formatted from the same number used in the check below, so the
                // shown value and the compared value agree.
                row["fRsiMax"] = string.Format("{0:0.00}", fRsiMax);
                row["Theta_min"] = activeGrad.OstaleTemperature.strTheta_P1_God;
                row["Zadovoljava"] = fRsi > fRsiMax;
                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary>
        /// With an element, this replaces both the element's table and its zone's table. With null,
        /// it rebuilds only the active zone's table, and only when that zone has at least one
        /// element.
        /// </summary>
        public void AzurirajDifuzijuOtvora(GradjevniDio gradjevniDio)
        {
            DataTable tableGD, tableZona;
            if (gradjevniDio != null)
            {
                tableGD = GetLightweightTable(gradjevniDio);
                gradjevniDio.LogProracunDifuzije.LightweightTable = tableGD;

                tableZona = GetLightweightTableOther(gradjevniDio);
                gradjevniDio.Zona.LightweightTable = tableZona;
                // Returning here keeps an element update from also running the active-zone path
                // below.
                return;
            }

            Zona zona = SharedGlobals.Instance.ActiveZona as Zona;
            List<GradjevniDio> list = GradjevniDioCollection.Instance.GetListByZone(zona);
            if (list.Count > 0)
            {
                // The first element only lends its calculator and Zona; the rows come from the
                // zone's openings, not from this element.
                zona.LightweightTable = GetLightweightTableOther(list[0]);
            }
        }
        /// <summary>
        /// A sender that is not a GradjevniDio becomes null, which selects the active-zone path.
        /// </summary>
        void Events_OtvorDifuzijaChange(object sender, EventArgs e)
        {
            AzurirajDifuzijuOtvora(sender as GradjevniDio);
        }
        /// <summary>
        /// A removed opening triggers a refresh only when it still refers to an element.
        /// </summary>
        void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Otvor otvor = (e as CollectionEventArgs).o as Otvor;
            if (otvor != null && otvor.GradjevniDio != null)
            {
                AzurirajDifuzijuOtvora(otvor.GradjevniDio);
            }
        }
        /// <summary>
        /// When an opening moves, both elements are rebuilt, so one table drops its row and the
        /// other gains it; a null side is skipped.
        /// </summary>
        void OtvorCollection_GradjevniDioChanged(object sender, EventArgs e)
        {
            GradjevniDio oldGD = (e as GradjevniDioChangedEventArgs).StariGradjevniDio as GradjevniDio;
            GradjevniDio newGD = (e as GradjevniDioChangedEventArgs).NoviGradjevniDio as GradjevniDio;
            if (oldGD != null)
            {
                AzurirajDifuzijuOtvora(oldGD);
            }
            if (newGD != null)
            {
                AzurirajDifuzijuOtvora(newGD);
            }
        }
        /// <summary>
        /// Rebuilds the tables of every element, which also refreshes Theta_min, since that value
        /// is read from the active Grad.
        /// </summary>
        void logNewProject_ActiveGradChanged(object sender, EventArgs e)
        {
            foreach (GradjevniDio gd in GradjevniDioCollection.Instance)
            {
                AzurirajDifuzijuOtvora(gd);
            }
        }
        /// <summary>
        /// The sender is the opening itself; if its GradjevniDio is null, AzurirajDifuzijuOtvora
        /// falls back to the active zone.
        /// </summary>
        void OtvorCollection_OtvorDifuzijaChanged(object sender, EventArgs e)
        {
            Otvor otvor = sender as Otvor;
            if (otvor != null)
            {
                AzurirajDifuzijuOtvora(otvor.GradjevniDio);
            }
        }
    }
}
