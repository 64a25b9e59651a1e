/*
 * Provides the heat pump object's change notifications, its reactions to events from its
 * temperature classes, its characteristics and the active city, and the property grid converters
 * that fill its drop-down lists and summary texts. Each outgoing event is raised through a private
 * On... method that fires only when the event has a subscriber, global events are enabled, the
 * application is not closing and no iterative calculation is running. Incoming characteristic
 * changes only set ChkIznosKarakteristikaChanged. The recalculation they call for waits until the
 * temperature classes report a calculation change. The converters read lookup collections, or the
 * edited object through the grid context, whenever the grid asks for values.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    #region "using's"

    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Text;
    using System.Data.Common;
    using DataBase;
    using Basics;
    using System.Drawing.Design;
    using KlimatskiPodaci;

    #endregion

    public partial class DizalicaTopline : Logika, IDatabaseObject
    {
        #region "Public property methods"

        #endregion

        #region "Outgoing events"

        /// <summary>
        /// Raised with a null EventArgs, like every event in this region, so handlers must not read
        /// e.
        /// </summary>
        public event EventHandler T_co_Change;
        private void OnT_co_Change()
        {
            // Four conditions must all hold before raising: a subscriber exists, the global events
            // switch is on, the application is not shutting down and no iterative calculation is
            // in progress. Suppressing events during the iteration keeps listeners from reacting
            // to each intermediate step.
            if (T_co_Change != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    T_co_Change(this, null);


        }
        public event EventHandler GranicnaTempChanged;
        private void OnGranicnaTempChanged()
        {
            // When the gate is closed the change is dropped, not queued, so a listener learns of
            // the new value only through a later notification.
            if (GranicnaTempChanged != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    GranicnaTempChanged(this, null);

        }

        public event EventHandler GradChange;
        private void OnGradChanged()
        {
            // The valorised weather data for the limit temperature T_gr is looked up again before
            // the gate. It therefore stays in step with the new city even while events are
            // suppressed during an iterative calculation.
            ValoriziraniMeteoPodaci_T_gr = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(T_gr, this);

            if (GradChange != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    GradChange(this, null);
        }

        public event EventHandler VrstaDT_Change;
        private void OnVrstaDT_Change()
        {
            // Handled inside this class by DizalicaTopline_VrstaDT_Change, which resets the
            // operating point whenever this fires.
            if (VrstaDT_Change != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    VrstaDT_Change(this, null);
        }

        public event EventHandler KorisnickiUnos_COP_ucinak_changed;
        private void OnKorisnickiUnos_COP_ucinak_change()
        {
            if (KorisnickiUnos_COP_ucinak_changed != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    KorisnickiUnos_COP_ucinak_changed(this, null);
        }
        public event EventHandler T_grChange;
        private void OnT_grChange()
        {
            if (T_grChange != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    T_grChange(this, null);
        }

        public event EventHandler KorisnickiUnos_Binova_change;
        private void OnKorisnickiUnos_Binova_change()
        {
            if (KorisnickiUnos_Binova_change != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    KorisnickiUnos_Binova_change(this, null);
        }

        public event EventHandler UcinakURadnojTockiChange;
        private void OnUcinakURadnojTockiChange()
        {
            if (UcinakURadnojTockiChange != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    UcinakURadnojTockiChange(this, null);
        }

        public event EventHandler Theta_bal_Change;
        private void OnTheta_bal_Change()
        {
            if (Theta_bal_Change != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                    Theta_bal_Change(this, null);
        }
        #endregion

        #region "Incoming events"

        /// <summary>
        /// Forwards a calculation change as this object's own notification, then signals the static
        /// property value change on Logika so both kinds of listener are told.
        /// </summary>
        private void DizalicaTopline_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
            Logika.OnPropertyValueChanged();
        }

        private void DizalicaTopline_VrstaDT_Change(object sender, EventArgs e)
        {
            // A type change calls PostaviStandardnuRadnuTočku. The list that
            // cmbStandardnaRadnaTocka offers also depends on the type, so both follow the same
            // change.
            PostaviStandardnuRadnuTočku();
        }

        private void Razredi_ProracunChanged(object sender, EventArgs e)
        {
            // ChkIznosKarakteristikaChanged is the pending flag set by the two Karakteristike
            // handlers. It is consumed here, so AzurirajProracun runs once per class calculation
            // change even after several characteristic edits.
            if (ChkIznosKarakteristikaChanged)
            {
                AzurirajProracun();
                OnKarakteristikeUpdated();
                // Reset only after the update and the notification. If AzurirajProracun throws,
                // the flag stays set and the update runs again on the next class calculation
                // change.
                ChkIznosKarakteristikaChanged = false;
            }
            // Runs whether or not characteristics were pending, so every class calculation change
            // is passed on.
            OnProracunChange();
            Logika.OnPropertyValueChanged();
        }
        private void Razredi_RazredAdded(object sender, EventArgs e)
        {
        }

        private void Razredi_RazredRemoved(object sender, EventArgs e)
        {
        }

        private void Karakteristike_PodaciUpdated(object sender, EventArgs e)
        {
            // Only marks the characteristics as changed and raises nothing, unlike
            // Karakteristike_PodaciChanged below.
            ChkIznosKarakteristikaChanged = true;
        }

        private void Karakteristike_PodaciChanged(object sender, EventArgs e)
        {
            ChkIznosKarakteristikaChanged = true;
            // Raises the characteristics notification at once, while the recalculation still waits
            // for Razredi_ProracunChanged.
            OnKarakteristikeChanged();
        }

        private void Events_ActiveGradChanged(object sender, ActiveGradChangedEventArgs e)
        {
            // The as cast leaves ReferentniGrad null when the event carries an object that is not
            // a Grad.
            ReferentniGrad = e.grad as Grad;
        }
        #endregion

        #region "Type Converters"
        #region cmbBool
        /// <summary>
        /// Offers the two fixed strings Da and Ne as the only choices for a string property.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Returning true also makes the grid reject typed text that is not in the list.
            /// </summary>
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                string[] Proizvodi = { "Da", "Ne" }; // Listing

                // Display list only.
                return new StandardValuesCollection(Proizvodi);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region FormEditor


        /// <summary>
        /// Edit style None means the grid shows no button or drop-down for properties that use this
        /// editor. EditValue simply defers to the base editor.
        /// </summary>
        public class FormEditor : UITypeEditor
        {

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.None;
            }
            public override object EditValue(
                ITypeDescriptorContext context,
                IServiceProvider provider,
                object value)
            {
                return base.EditValue(context, provider, value);
            }

        }
        #endregion
        #region cmbStandardnaRadnaTocka
        /// <summary>
        /// Lists the standard operating points that apply to the heat pump being edited. The
        /// choices change with its type and with whether the user enters output and COP directly.
        /// </summary>
        internal class cmbStandardnaRadnaTocka : StringConverter
        {
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                // context.Instance must be a DizalicaTopline. For any other object the as cast
                // yields null and the property access throws.
                int IdVrstaDizalice = (context.Instance as DizalicaTopline).IdVrstaDizaliceTopline;
                bool ChkKorisnickiUnos_Ucinak_COP = (context.Instance as DizalicaTopline).ChkKorisnickiUnos_Ucinak_COP;
                // The list is filtered by the collection using the two values read above. It is
                // rebuilt each time the grid asks, so a type change shows up the next time the
                // drop-down opens.
                string[] Proizvodi = StandardnaRadnaTockaCollection.Instance.GetIdentifiedNaziveByVrsta(IdVrstaDizalice, ChkKorisnickiUnos_Ucinak_COP);

                // Display list only.
                return new StandardValuesCollection(Proizvodi);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region cmbSmjestajSpremnikaDG
        /// <summary>
        /// Lists storage tank placements from SmjestajSpremnikaDGCollection, following the same
        /// pattern as the converters below.
        /// </summary>
        internal class cmbSmjestajSpremnikaDG : StringConverter
        {
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                // Display list only.
                List<SmjestajSpremnikaDGRecord> SmjestajSpremnikaDGList = SmjestajSpremnikaDGCollection.Instance.GetList<SmjestajSpremnikaDGRecord>();
                // The Naziv column of every record in the list is turned into strings tagged with
                // the Id column. The chosen string becomes the property value, because the list is
                // exclusive.
                string[] temp = SmjestajSpremnikaDGCollection.Instance.GetIdentifiedColumn<SmjestajSpremnikaDGRecord>("Naziv", SmjestajSpremnikaDGList, "Id");

                return new StandardValuesCollection(temp);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region cmbRezimRadaDT
        /// <summary>
        /// Same pattern for operating modes, read from RezimRadaDTCollection.
        /// </summary>
        internal class cmbRezimRadaDT : StringConverter
        {
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                // Display list only.
                List<RezimRadaDTRecord> RezimRadaDTList = RezimRadaDTCollection.Instance.GetList<RezimRadaDTRecord>();
                string[] temp = RezimRadaDTCollection.Instance.GetIdentifiedColumn<RezimRadaDTRecord>("Naziv", RezimRadaDTList, "Id");

                return new StandardValuesCollection(temp);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region cmbSmjestajPomUredaja

        /// <summary>
        /// Same pattern for auxiliary device placements, read from
        /// SmjestajPomocnihUredajaCollection.
        /// </summary>
        internal class cmbSmjestajPomUredaja : StringConverter
        {
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                // Display list only.
                List<SmjestajPomocnihUredajaRecord> SmjestajPomUredajaList = SmjestajPomocnihUredajaCollection.Instance.GetList<SmjestajPomocnihUredajaRecord>();
                string[] temp = SmjestajPomocnihUredajaCollection.Instance.GetIdentifiedColumn<SmjestajPomocnihUredajaRecord>("Naziv", SmjestajPomUredajaList, "Id");

                return new StandardValuesCollection(temp);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region cmbGradValorPod
        /// <summary>
        /// Lists cities that have valorised weather data. Unlike the converters above, it calls the
        /// GetIdentifiedColumn overload that takes no record list, so the collection supplies its
        /// own records.
        /// </summary>
        internal class cmbGradValorPod : StringConverter
        {
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                // Display list only.
                string[] temp = GradoviValoriziranihMeteoPodatakaCollection.Instance.GetIdentifiedColumn<GradoviValoriziranihMeteoPodatakaRecord>("Naziv", "Id");

                return new StandardValuesCollection(temp);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region cmVrstaDizaliceTopline

        /// <summary>
        /// Lists heat pump types as Naziv strings tagged with Id, read fresh from
        /// VrstaDizalicaToplineCollection on each request.
        /// </summary>
        internal class cmbVrstaDizaliceTopline : StringConverter
        {
            public override bool
                       GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Display list only.
                return true;
            } // End of the GetStandardValuesExclusive

            public override StandardValuesCollection
                       GetStandardValues(ITypeDescriptorContext context)
            {
                string[] VrsteDT = VrstaDizalicaToplineCollection.Instance.GetIdentifiedColumn<VrstaDizalicaToplineRecord>("Naziv", "Id");

                // Display list only.
                return new StandardValuesCollection(VrsteDT);
            } // End of the GetStandardValues

            public override bool
                       GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Must return true to display the combobox.
                return true;
            } // End of the GetStandardValuesSupported
        }
        #endregion
        #region RazredCollectionTempPodatakaConverter

        /// <summary>
        /// Keeps the temperature class collection expandable in the grid and shows only its element
        /// count as the collapsed text; for three classes it shows 3.
        /// </summary>
        internal class RazredCollectionTempPodatakaConverter : ExpandableObjectConverter
        {
            /** Parameters
                1. context : An System.ComponentModel.ITypeDescriptorContext object
                             that provides the format context.
                2. culture : A System.Globalization.CultureInfo object that specifies
                             the culture to represent the value string.
                3. value :   The System.Object to the convert.
                4. type :    The System.Type to convert the value parameter to.

               Return Value
                   An System.Object that represents the converted value.
            */

            //display in the properties window
            public override object ConvertTo(ITypeDescriptorContext context,
                System.Globalization.CultureInfo culture, object value, Type destType)
            {
                StringBuilder sb = new StringBuilder();

                if (destType == typeof(string) && value is RazredTemperaturnihPodatakaCollection)
                {
                    // Returns the Count as text; the grid shows it as is.
                    return (value as RazredTemperaturnihPodatakaCollection).Count.ToString();
                }

                // Any other value or target type falls through to the default conversion of
                // ExpandableObjectConverter.
                return base.ConvertTo(context, culture, value, destType);
            }
        }
        #endregion
        #region KarakteristikeDTConverter
        /// <summary>
        /// Summarises the heat pump characteristics as one line listing the Theta_sc value of each
        /// item.
        /// </summary>
        internal class KarakteristikeDTConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// This builder is kept as a field and reused across calls, which is why ConvertTo
            /// clears it before writing.
            /// </summary>
            StringBuilder sb = new StringBuilder();

            //display in the properties window
            public override object ConvertTo(ITypeDescriptorContext context,
                System.Globalization.CultureInfo culture, object value, Type destType)
            {
                if (destType == typeof(string) && value is KarakteristikeDTCollection)
                {
                    // Clears the text left over from the previous conversion, since the builder is
                    // shared.
                    sb.Length = 0;
                    sb.Append("θsc: (");

                    foreach (KarakteristikaDT k in (value as KarakteristikeDTCollection))
                    {
                        sb.Append(k.Theta_sc);
                        sb.Append(", ");
                    }

                    // Drops the trailing comma and space. With Theta_sc values 35 and 55 the text
                    // goes from "θsc: (35, 55, " to "θsc: (35, 55" and then to "θsc: (35, 55) °C".
                    sb.Length = sb.Length - 2;
                    if (sb.Length > 0)
                        sb.Append(") °C");

                    return sb.ToString();
                }
                return base.ConvertTo(context, culture, value, destType);
            }
        }
        #endregion
        #region StupovniPodatakConverter
        internal class StupovniPodatakConverter : ExpandableObjectConverter
        {
            StringBuilder sb = new StringBuilder();

            //display in the properties window
            public override object ConvertTo(ITypeDescriptorContext context,
                System.Globalization.CultureInfo culture, object value, Type destType)
            {
                if (destType == typeof(string) && value is StupovniPodatakCollection)
                {

                    // An empty string hides any summary next to the node, while the collection
                    // stays expandable through the base converter.
                    return "";
                }
                return base.ConvertTo(context, culture, value, destType);
            }
        }
        #endregion
        #endregion
    }
}
