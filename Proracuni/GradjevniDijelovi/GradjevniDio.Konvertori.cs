/*
 * Supplies the property-grid support for GradjevniDio: string converters that turn properties into
 * closed dropdown lists, modal editors that pass editing off to a shared form event, and the
 * change events the class raises. Most of the dropdown lists are read from the catalogs' Instance
 * objects each time the grid asks for values. Three of them are fixed string arrays instead. Every
 * event raiser here checks the same three conditions: there are subscribers, the global events
 * flag is set, and the application is not in the database-save state. As a result, changes made
 * while saving send no notifications. The editors never change the value themselves; they raise a
 * shared form-editor event that names the form to show.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing.Design;

using Basics;
using DataBase;
using DataBase.Catalogs;

using Proracuni.Zone;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.GradjevniDijelovi
{
    public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Custom TypeConverters


        /// <summary>
        /// Shows zone names from the NazivZone column of ZonaCollection as a closed dropdown in the
        /// property grid.
        /// </summary>
        internal class cmbZona : StringConverter
        {
            /// <summary>
            /// Returning true makes the list exclusive, so the grid shows a dropdown that cannot be
            /// edited, not a text box that also accepts free input.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Called each time the grid needs the list, so the values reflect what ZonaCollection
            /// holds at that moment, not when the converter was created.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new StandardValuesCollection(vrijednosti);
            }

            /// <summary>
            /// Without true here, the grid ignores GetStandardValues and shows no dropdown at all.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Follows the same closed-dropdown pattern as cmbZona, filled from the Vrsta column of
        /// VrsteGradjevnihDijelova.
        /// </summary>
        internal class cmbVrstaGradjevnogDijela : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = VrsteGradjevnihDijelova.Instance.GetIndexedColumn("Vrsta");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        /// <summary>
        /// Lists the TipPricvrscenja column of AlfaKoeficijentiTiple; cmbAlfaKoeficijentNosaca
        /// reads a column of the same name from a different catalog, so the two lists are
        /// independent.
        /// </summary>
        internal class cmbAlfaKoeficijentTiple : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = AlfaKoeficijentiTiple.Instance.GetIndexedColumn("TipPricvrscenja");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Reads TipPricvrscenja like cmbAlfaKoeficijentTiple, but from AlfaKoeficijentiNosaca.
        /// </summary>
        internal class cmbAlfaKoeficijentNosaca : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = AlfaKoeficijentiNosaca.Instance.GetIndexedColumn("TipPricvrscenja");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Gives a closed dropdown over the Tip column of TipoviTipli; cmbTipNosaca below uses the
        /// same column name on TipoviNosaca.
        /// </summary>
        internal class cmbTipTiple : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = TipoviTipli.Instance.GetIndexedColumn("Tip");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Gives a closed dropdown over the Tip column of TipoviNosaca.
        /// </summary>
        internal class cmbTipNosaca : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = TipoviNosaca.Instance.GetIndexedColumn("Tip");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Gives a closed dropdown over the Vrsta column of VrstaPokrovaCollection.
        /// </summary>
        internal class cmbVrstaPokrova : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = VrstaPokrovaCollection.Instance.GetIndexedColumn("Vrsta");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Unlike the other catalog lists, the entries shown here are the DeltaU column values of
        /// ZracnaSupljinaCollection, not a name or type column.
        /// </summary>
        internal class cmbZracnaSupljina : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = ZracnaSupljinaCollection.Instance.GetIndexedColumn("DeltaU");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Offers a fixed two-item list; the choice arrives as one of these two exact strings, so
        /// any comparison with it must use the same spelling.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = { "Da", "Ne" };
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        /// <summary>
        /// Builds its list through GetIdentifiedColumn, not GetIndexedColumn. It is the only
        /// catalog list here that also passes an item type, KoeficijentSolarneApsorpcije, and a
        /// second column name, Id, next to Povrsina.
        /// </summary>
        internal class cmbKoeficijentApsorpcije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = KoeficijentSolarneApsorpcijeCollection.Instance.GetIdentifiedColumn<KoeficijentSolarneApsorpcije>("Povrsina", "Id");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Builds its entries by hand rather than through a catalog helper, pairing each item's
        /// Grad Id with its NazivGrada.
        /// </summary>
        internal class cmbGradoviKolicinaOborina : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The array is sized from Count before the loop and filled by index, so it holds
                // one entry per item, in collection order. A count of zero gives an empty list.
                int broj = GradKolicinaOborinaCollection.Instance.Count;
                GradKolicinaOborina grad = null;
                string[] gradovi = new string[broj];

                for (int i = 0; i < broj; i++)
                {
                    grad = GradKolicinaOborinaCollection.Instance[i];
                    // The separator is " : " with a space on each side; for example, a Grad with
                    // Id 12 and NazivGrada "Grad A" gives "12 : Grad A".
                    gradovi[i] = grad.Grad.Id.ToString() + " : " + grad.Grad.NazivGrada;
                }
                return new StandardValuesCollection(gradovi);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        /// <summary>
        /// Offers five fixed strings from 0,00 to 0,04 in steps of 0,01, written with a comma as
        /// the decimal separator.
        /// </summary>
        internal class cmbFaktorFx : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = { "0,00","0,01","0,02","0,03","0,04" };
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Gives a closed dropdown over the Nacin column of NaciniPovrsinskeVlaznosti.
        /// </summary>
        internal class cmbNaciniPovrsinskeVlaznosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = NaciniPovrsinskeVlaznosti.Instance.GetIndexedColumn("Nacin");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Gives a closed dropdown over the Tip column of TipoviPovrsinskeVlaznosti.
        /// </summary>
        internal class cmbTipoviPovrsinskeVlaznosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = TipoviPovrsinskeVlaznosti.Instance.GetIndexedColumn("Tip");
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        /// <summary>
        /// Keeps the object expandable in the grid, so its child properties can still be opened,
        /// while blanking the text on the parent row.
        /// </summary>
        internal class ProracunVlaznostiConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                // Returns an empty string for every value and every destination type, so the
                // collapsed row shows no summary text; the listing of child properties is left as
                // ExpandableObjectConverter provides it.
                return "";
            }
        }

        #endregion

        #region Eventovi


        /// <summary>
        /// Public, so objects outside GradjevniDio can subscribe to KorisnickiU changes.
        /// </summary>
        public event EventHandler KorisnickiUChanged;
        private void OnKorisnickiUChanged()
        {
            // With no subscribers there is nothing to call. When GlobalEventsFlag is false or the
            // state is Database_save, the notification is dropped, not queued. Handlers receive
            // null for the EventArgs.
            if (this.KorisnickiUChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    this.KorisnickiUChanged(this, null);
        }

        /// <summary>
        /// Private, so only code inside GradjevniDio, across all its partial files, can subscribe;
        /// the same holds for the other three private Proracun events below.
        /// </summary>
        private event EventHandler ProracunPricvrsnicaChanged;
        private void OnProracunPricvrsnicaChanged()
        {
            if (this.ProracunPricvrsnicaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    this.ProracunPricvrsnicaChanged(this, null);
        }

        private event EventHandler ProracunZracnihSupljinaChanged;
        private void OnProracunZracnihSupljinaChanged()
        {
            if (this.ProracunZracnihSupljinaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    this.ProracunZracnihSupljinaChanged(this, null);
        }

        private event EventHandler ProracunNosacaChanged;
        private void OnProracunNosacaChanged()
        {
            if (this.ProracunNosacaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    this.ProracunNosacaChanged(this, null);
        }

        private event EventHandler ProracunObrnutihKrovovaChanged;
        private void OnProracunObrnutihKrovovaChanged()
        {
            if (this.ProracunObrnutihKrovovaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    this.ProracunObrnutihKrovovaChanged(this, null);
        }

        /// <summary>
        /// Public change event for Ti, raised under the same three conditions as the others.
        /// </summary>
        public event EventHandler TiChanged;
        private void OnTiChanged()
        {
            if (this.TiChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    this.TiChanged(this, null);
        }


        /// <summary>
        /// Static, so one subscriber list serves all GradjevniDio instances; a handler can tell
        /// which element raised it only from the sender argument.
        /// </summary>
        public static event EventHandler SolarniDobiciChanged;
        private void OnSolarniDobiciChanged()
        {
            // Tests the static event but passes this instance as sender.
            if (GradjevniDio.SolarniDobiciChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Database_save)
                    GradjevniDio.SolarniDobiciChanged(this, null);
        }

        #endregion

        #region Editori i konvertori

        /// <summary>
        /// The modal edit style makes the grid show an ellipsis button for the property; clicking
        /// it calls EditValue.
        /// </summary>
        public class ProracunUFormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Raises the shared form-editor event with GradjevniDijelovi_FrmProracunU and null
                // arguments; whatever handles that event decides what is shown.
                SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmProracunU, null);
                // The base UITypeEditor returns the incoming value unchanged, so the property
                // keeps its value and any change must come from the handler of the shared event.
                return base.EditValue(context, provider, value);
            }
        }

        /// <summary>
        /// Follows the same pattern as ProracunUFormEditor, naming
        /// GradjevniDijelovi_FrmProracunDifuzije.
        /// </summary>
        public class ProracunDifuzijeFormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmProracunDifuzije, null);
                return base.EditValue(context, provider, value);
            }
        }

        /// <summary>
        /// Follows the same pattern as ProracunUFormEditor, naming
        /// GradjevniDijelovi_FrmDinamickeKarakteristike.
        /// </summary>
        public class ProracunDinKFormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmDinamickeKarakteristike, null);
                return base.EditValue(context, provider, value);
            }
        }

        /// <summary>
        /// Static and private, so one copy of this text is shared by every instance and is
        /// reachable from any part of the partial class.
        /// </summary>
        private static string _newGradjevniDioName = "Unesite naziv građevnog dijela...";

        /// <summary>
        /// Offers seven fixed strings from 0 to 90 in steps of 15; because the list is exclusive,
        /// values between these steps cannot be chosen in the grid.
        /// </summary>
        internal class cmbKutoviNagiba : StringConverter
        {

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = { "0", "15", "30", "45", "60", "75", "90" };
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
