/*
 * Menu control that adds and removes borders between zones and the objects inside them, acting on
 * the form held by the uiGraniceIzmedjuZona singleton. The add handlers build a new border of a
 * chosen interface type, hand it to the singleton as Properties and call OnPropertiesChanged. The
 * delete handlers remove the item, then point the form's selection at whatever its binding source
 * now reports as current. Each time the drop-down opens, PostaviSucelje recomputes which items are
 * enabled from the form's visibility, the zone count and the current selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.Zone;

namespace GraniceIzmedjuZona
{
    public partial class ucGraniceIzmedjuZonaMenu : UserControl
    {
        private void SubscribeEvents()
        {

        }

        private void UnSubscribeEvents()
        {

        }


        /// <summary>
        /// Counterpart of the constructor's SubscribeEvents call, for a host that is releasing this
        /// control.
        /// </summary>
        public void DisposeUserControl()
        {
            UnSubscribeEvents();            
        }

        /// <summary>
        /// Exposes the top-level item so a host can place it in its own menu; its child items and
        /// DropDownOpening handler are wired in InitializeComponent.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return this.graniceIzmeđuToolStripMenuItem; }
            set { this.graniceIzmeđuToolStripMenuItem = value; }
        }


        public ucGraniceIzmedjuZonaMenu()
        {
            InitializeComponent();
            SubscribeEvents();						// pretplata na događaje
        }

        /// <summary>
        /// Looks up the interface type by the GradjevniDio enum value and wraps it in a new border.
        /// The border reaches the UI only through Properties and the following OnPropertiesChanged
        /// call.
        /// </summary>
        private void rbtnDodajGranicuGradjevniDio_Click(object sender, EventArgs e)
        {
            TipSucelja tipSucelja = TipSuceljaCollection.Instance.Find((int)SharedEnumsList.TipSucelja.GradjevniDio);
            GranicaIzmedjuZona granicaIZmedjuZona = new GranicaIzmedjuZona(tipSucelja);
            uiGraniceIzmedjuZona.Instance.Properties = granicaIZmedjuZona;
            uiGraniceIzmedjuZona.Instance.OnPropertiesChanged();
        }

        /// <summary>
        /// Same flow as the building-part handler, but with the Otvor interface type.
        /// </summary>
        private void rbtnDodajGranicuOtvor_Click(object sender, EventArgs e)
        {
            TipSucelja tipSucelja = TipSuceljaCollection.Instance.Find((int)SharedEnumsList.TipSucelja.Otvor);
            GranicaIzmedjuZona granicaIZmedjuZona = new GranicaIzmedjuZona(tipSucelja);
            uiGraniceIzmedjuZona.Instance.Properties = granicaIZmedjuZona;
            uiGraniceIzmedjuZona.Instance.OnPropertiesChanged();
        }

        /// <summary>
        /// Reads the border binding source's current row instead of SelectedGranicaIzmedjuZona, and
        /// does nothing when there is no current row.
        /// </summary>
        private void rbtnDodajGranicuSucelja_Click(object sender, EventArgs e)
        {
            GranicaIzmedjuZona granicaIZmedjuZona = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceIzmedjuZonaCollectionBindingSource.Current as GranicaIzmedjuZona;
            if (granicaIZmedjuZona != null)
            {
                granicaIZmedjuZona.AddGranicaSucelja();
                // The object grid shows a copy of the border's list, so it gets the list again.
                uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaIzmedjuZona = granicaIZmedjuZona;
                // After the list is re-read, moves the object grid to its last row.
                uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceGenericCollectionBindingSource.MoveLast();
            }
        }

        /// <summary>
        /// Removes the selected border from the shared collection. The form's selection is then
        /// reset from the binding source, so it is null once the last border is gone.
        /// </summary>
        private void rbtnObrisiGranicu_Click(object sender, EventArgs e)
        {
            GranicaIzmedjuZona granicaIZmedjuZona = GetSelectedGranicaIzmedjuZone();
            if (granicaIZmedjuZona != null)
            {
                GranicaIzmedjuZonaCollection.Instance.Remove(granicaIZmedjuZona);
                if (uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceIzmedjuZonaCollectionBindingSource.Count == 0)
                    uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaIzmedjuZona = null;
                else
                    uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaIzmedjuZona = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceIzmedjuZonaCollectionBindingSource.Current as GranicaIzmedjuZona;
            }
        }

        /// <summary>
        /// Needs both a selected border and a selected object in it; otherwise the click does
        /// nothing.
        /// </summary>
        private void rbtnObrisiGranicuSucelja_Click(object sender, EventArgs e)
        {
            GranicaIzmedjuZona granicaIZmedjuZona = GetSelectedGranicaIzmedjuZone();
            GranicaGeneric granicaSucelja = GetSelectedGranicaSucelja();
            if ((granicaIZmedjuZona != null) && (granicaSucelja != null))
            {
                granicaIZmedjuZona.RemoveGranicaSucelja(granicaSucelja);
                // Makes the object grid re-read its list before Count and Current are checked, so
                // those reflect the list without the removed object.
                uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceGenericCollectionBindingSource.ResetBindings(false);
                // An empty list clears the object selection; otherwise the new current row is
                // selected, cast by its border's interface type.
                if (uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceGenericCollectionBindingSource.Count == 0)
                    uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaSucelja = null;
                else
                {
                    GranicaGeneric granicaGeneric = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceGenericCollectionBindingSource.Current as GranicaGeneric;
                    // Type 1 maps to GranicaGradjevniDio and type 2 to GranicaOtvor, matching the
                    // Find calls in the add handlers; any other value leaves
                    // SelectedGranicaSucelja unchanged.
                    if (granicaGeneric.GranicaIzmedjuZona.IdTipoviSucelja == (int)SharedEnumsList.TipSucelja.GradjevniDio)
                        uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaSucelja = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceGenericCollectionBindingSource.Current as GranicaGradjevniDio;
                    else
                        if (granicaGeneric.GranicaIzmedjuZona.IdTipoviSucelja == (int)SharedEnumsList.TipSucelja.Otvor)
                            uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaSucelja = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.GraniceGenericCollectionBindingSource.Current as GranicaOtvor;
                }
            }
        }

        /// <summary>
        /// Leaves this screen by switching back to the application's default interface.
        /// </summary>
        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            BasicLibrary.Interface.OpenDefaultInterface();
        }

        /// <summary>
        /// Enabled states are rebuilt on every opening, so they follow the selection without
        /// needing change events.
        /// </summary>
        private void graniceIzmeđuToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            PostaviSucelje();
        }

        private GranicaIzmedjuZona GetSelectedGranicaIzmedjuZone()
        {
            return uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaIzmedjuZona;
        }

        private GranicaGeneric GetSelectedGranicaSucelja()
        {
            return uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.SelectedGranicaSucelja;
        }

        private void PostaviSucelje()
        {
            GranicaIzmedjuZona granicaIzmedjuZona = GetSelectedGranicaIzmedjuZone();
            GranicaGeneric granicaSucelja = GetSelectedGranicaSucelja();

            // Every item needs the form visible and at least two zones. Adding a border also needs
            // SveGraniceDefinirane; adding an object needs a selected border with ChkDefinirana
            // set; deleting a border is blocked while an object is selected. Example: with three
            // zones and both a border and an object selected, Obriši granicu is disabled and
            // Obriši objekt is enabled.
            this.rbtnDodajGranicu.Enabled = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.Visible && ZonaCollection.Instance.Count > 1 && GranicaIzmedjuZonaCollection.Instance.SveGraniceDefinirane();
            this.rbtnDodajObjekt.Enabled = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.Visible && ZonaCollection.Instance.Count > 1 && granicaIzmedjuZona != null && granicaIzmedjuZona.ChkDefinirana;
            this.rbtnObrisiGranicu.Enabled = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.Visible && ZonaCollection.Instance.Count > 1 && granicaIzmedjuZona != null && granicaSucelja == null;
            this.rbtnObrisiObjekt.Enabled = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona.Visible && ZonaCollection.Instance.Count > 1 && granicaSucelja != null;
        }
    }
}
