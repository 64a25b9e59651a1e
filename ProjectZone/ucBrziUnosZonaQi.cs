/*
 * Lets the user edit one zone's settings in a Windows Forms panel: text boxes for name, area,
 * volume and set points, two reconstruction check boxes, and five list views, each filled from a
 * catalogue collection with one row per entry and the entry's Id as the row text. LoadFormData
 * copies the form's zone (or zone 0) into the panel and assigns the five catalogue values to the
 * Selected* properties, whose setters highlight the matching row. While a row is highlighted in
 * code, a guard flag makes that list's handlers ignore the change. A click, Enter or double-click
 * parses the row's Id, looks the entry up in its collection and writes it into
 * FrmZone.SelectedZona. Text and check box values go back to the zone through SaveFormData. Zone
 * changes raised elsewhere reach the panel through static events and reload it via RefreshData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using Proracuni;
using Proracuni.Zone;
using SharedUI;

namespace ProjectZone
{
	public class ucBrziUnosZonaQi : comUserControl
	{
		/// <summary>
		/// The zone being shown. LoadFormData sets it from the form's zone, or from zone 0 when the
		/// form has none, and SaveFormData writes the text and check box values into it.
		/// </summary>
		private Zona _selectedZona;
		private frmZone _frmZone;
		/// <summary>
		/// Each of these five mirrors the highlighted row of one list view. A null value leaves
		/// that list with no selection, and several handlers ignore clicks while their value is
		/// null.
		/// </summary>
		private VrstaZona _selectedVrstaZona;
		private VrijemeRada _selectedVrijemeRada;
		private KorekcijaToplinskihMostova _selectedToplinskiMostovi;
		private NacinGrijanja _selectedNacinGrijanja;
		private VrstaObjektaTemperature _selectedVrstaProstoraTemp;

		/// <summary>
		/// Each flag is true except while its Select...InList method is changing the list selection
		/// in code. The matching Click handler checks the flag, so those programmatic changes are
		/// not written back into the zone.
		/// </summary>
		private bool _flagSelectVrstaZone = true;
		private bool _flagSelectedVrijemeRada = true;
		private bool _flagSelectedToplinskiMostovi = true;
		private bool _flagSelectedNacinGrijanja = true;
		private bool _flagSelectedVrstaProstoraTemp = true;
		/// <summary>
		/// True only while LoadFormData sets the two check boxes, so the CheckedChanged events this
		/// raises do not save.
		/// </summary>
		private bool _loadingRekonstrukcija = false;

		private IContainer components;
		private Button btnDodajZonu;
		private Label labelPiI;
		private Label labelIntSetC;
		private Label labelIntSetH;
		private Label labelVrstaProstora;
		private TextBox txtBrojEtaza;
		private Label labelBrojEtaza;
		private Label labelAf;
		private Label labelNacinGrijanja;
		private Label labelVrijemeRadaSustava;
		private Label labelNazivZone;
		private Label labelNamjenaZone;
		private Label labelZgradaJedan;
		private comTextBox txtNazivZone;
		private ListView lvNamjenaZone;
		private ColumnHeader columnId;
		private ColumnHeader columnVrsta;
		private ListView lvVrijemeRadaSustava;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ListView lvToplinskiMostovi;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ListView lvNacinGrijanja;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ListView lvVrstaProstora;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private Label lbVe;
		private comTextBox txtAf;
		private comTextBox txtPiIntSetH;
		private comTextBox txtPiIntSetC;
		private comTextBox txtPi;
		private comTextBox txtVe;
		private Button BtnOK;
		private CheckBox chkRekonstrukcijaViseOd50;
		private CheckBox chkRekonstrukcija;

		#region NonvisualObjects

		/// <summary>
		/// Builds the panel for the form's current zone, falling back to the first zone in the
		/// collection when the form has none. This requires ZonaCollection to hold at least one
		/// zone.
		/// </summary>
		public ucBrziUnosZonaQi(frmZone Referenca)
		{
			// InitializeComponent must run first, because every control field is null until it
			// does and the Populate methods below use those fields.
			InitializeComponent();

			//** Referenca ka formi: frmZone
			this.FrmZone = Referenca;

			//** Posostavimo odabranu zonu
			this.SelectedZona = FrmZone.SelectedZona;

			if(this.SelectedZona == null) 
			{
				this.SelectedZona = ZonaCollection.Instance[0];
			}

			// The panel subscribes to the static frmZone and Zona events. DisposeUserControl must
			// be called to unsubscribe, otherwise the static events keep this instance alive and
			// keep refreshing it.
			SubscribeEvents();

			// Lists are filled before LoadFormData, because the selection setters search the list
			// items by Id.
			PopulateNamjenaZone();
			// Only the time list depends on the zone, through its purpose's ChkStambena value. The
			// other four lists show whole collections.
			PopulateVrijemeRada(this.SelectedZona.VrstaZone);
			PopulateToplinskiMostovi();
			PopulateNacinGrijanja();
			PopulateVrstaProstoraTemp();

			LoadFormData();
		}

		private void SubscribeEvents()
		{
			// Both events are static, so any zone change anywhere triggers RefreshData on this
			// panel.
			frmZone.SelectedZonaChanged += new EventHandler(FrmZone_SelectedZonaChanged);
			Zona.ZonaPropertiesChanged += new EventHandler(Zona_ZonaPropertiesChanged);
		}

		/// <summary>
		/// Removing a newly created delegate works here, because delegates for the same instance
		/// method on the same target compare equal.
		/// </summary>
		private void UnsubscribeEvents()
		{
			frmZone.SelectedZonaChanged -= new EventHandler(FrmZone_SelectedZonaChanged);
			Zona.ZonaPropertiesChanged -= new EventHandler(Zona_ZonaPropertiesChanged);
		}

		/// <summary>
		/// Only detaches the static event handlers. Releasing the controls themselves is left to
		/// Dispose.
		/// </summary>
		public void DisposeUserControl()
		{
            UnsubscribeEvents();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The owning form. Every list handler writes into FrmZone.SelectedZona, so this must be
		/// set before any list event can fire.
		/// </summary>
		public frmZone FrmZone
		{
			get 
			{ 
				return this._frmZone; 
			}
			set 
			{ 
				this._frmZone = value; 
			}
		}

		public Zona SelectedZona
		{
			get 
			{ 
				return this._selectedZona; 
			}
			set 
			{ 
				// Plain setter without list sync. LoadFormData re-reads the zone's sub-objects
				// after assigning it.
				if(this._selectedZona != value) 
				{
					this._selectedZona = value; 
				}
			}
		}

		public VrstaZona SelectedVrstaZona
		{
			get 
			{ 
				return this._selectedVrstaZona; 
			}
			set 
			{ 
				// The setter only re-syncs the list when the reference changes, so reassigning the
				// same object does not move the list selection.
				if(this._selectedVrstaZona != value) 
				{
					this._selectedVrstaZona = value; 
					SelectVrstaZonaItemInList();
				}
			}
		}

        /// <summary>
        /// Same pattern as SelectedVrstaZona. A new reference, null included, re-runs the list
        /// sync; assigning the same object again leaves the highlight as it is.
        /// </summary>
        public VrijemeRada SelectedVrijemeRada
        {
            get
            {
                return this._selectedVrijemeRada;
            }
            set
            {
                if (this._selectedVrijemeRada != value)
                {
                    this._selectedVrijemeRada = value;
                    SelectVrijemeRadaItemInList();
                }
            }
        }

        /// <summary>
        /// Keeps lvToplinskiMostovi in step with the value; a null value clears its selection.
        /// </summary>
        public KorekcijaToplinskihMostova SelectedToplinskiMostovi
		{
			get 
			{ 
				return this._selectedToplinskiMostovi; 
			}
			set 
			{ 
				if(this._selectedToplinskiMostovi != value) 
				{
					this._selectedToplinskiMostovi = value; 
					SelectToplinskiMostoviItemInList();
				}
			}
		}

		/// <summary>
		/// Keeps lvNacinGrijanja in step with the value; a null value clears its selection.
		/// </summary>
		public NacinGrijanja SelectedNacinGrijanja
		{
			get 
			{ 
				return this._selectedNacinGrijanja; 
			}
			set 
			{ 
				if(this._selectedNacinGrijanja != value) 
				{
					this._selectedNacinGrijanja = value; 
					SelectNacinGrijanjaItemInList();
				}
			}
		}

		/// <summary>
		/// Keeps lvVrstaProstora in step with the value; a null value clears its selection.
		/// </summary>
		public VrstaObjektaTemperature SelectedVrstaProstoraTemp
		{
			get 
			{ 
				return this._selectedVrstaProstoraTemp; 
			}
			set 
			{ 
				if(this._selectedVrstaProstoraTemp != value) 
				{
					this._selectedVrstaProstoraTemp = value; 
					SelectedVrstaProstoraTempInList();
				}
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised by frmZone for any instance when its zone changes, so every subscribed panel
		/// reloads.
		/// </summary>
		private void FrmZone_SelectedZonaChanged(object sender, EventArgs e)
		{
			RefreshData();
		}

		private void RefreshData()
		{ 
			// When no purpose row is highlighted, the time list is left as it is and only the
			// reload runs.
			if(lvNamjenaZone.SelectedItems.Count > 0)
			{
				// The time list is rebuilt only when the zone purpose shown in the list differs
				// from the new zone's purpose, because its contents depend on that purpose's
				// ChkStambena value.
				Zona zona = this.FrmZone.SelectedZona ?? ZonaCollection.Instance[0];
				if(zona.VrstaZone.Id.ToString() != lvNamjenaZone.SelectedItems[0].Text)
				{
					PopulateVrijemeRada(zona.VrstaZone);
				}
			}

			LoadFormData();
		}

		private void Zona_ZonaPropertiesChanged(object sender, EventArgs e)
		{
			RefreshData();
		}

		/// <summary>
		/// Wired to the Leave event of every text box. Leaving any one box saves all text and check
		/// box values, not only the one left.
		/// </summary>
		private void FormObjectLeave(object sender, System.EventArgs e)
		{

			SaveFormData();
		}

		/// <summary>
		/// Only adds a zone to the collection. This handler does not select the new zone or reload
		/// the panel.
		/// </summary>
		private void btnDodajZonu_Click(object sender, EventArgs e)
		{
			ZonaCollection.Instance.Add();
		}

		private void lvNamjenaZone_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection changes are routed through the Click handler, so keyboard and mouse
			// selection share one path.
			lvNamjenaZone_Click(null, null);
		}

		private void lvNamjenaZone_Click(object sender, EventArgs e)
		{
			if(lvNamjenaZone.SelectedItems.Count > 0 && this._flagSelectVrstaZone == true)
			{
				// Item text holds the Id as a decimal string, written by PopulateNamjenaZone.
				// int.Parse relies on that format.
				VrstaZona selectedVrsta = VrstaZonaCollection.Instance.Find(int.Parse(lvNamjenaZone.SelectedItems[0].Text));

				// The setter re-runs SelectVrstaZonaItemInList with the guard flag off, so the
				// nested SelectedIndexChanged events it raises return early instead of recursing.
				SelectedVrstaZona = selectedVrsta;

				// Writes the purpose into the form's zone and rebuilds the time list for it.
				SelectedVrstaZonaChanged();

				SharedEvents.OnChangeInfo(SelectedVrstaZona.VrstaZone, DialogIcons.OK);
			}
		}

		/// <summary>
		/// Double-click re-applies the highlighted purpose. SelectedVrstaZonaChanged reads
		/// SelectedItems[0], so a row must be highlighted.
		/// </summary>
		private void lvNamjenaZone_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(this.SelectedVrstaZona != null && this.SelectedVrstaZona != null)
			{
                SelectedVrstaZonaChanged();
			}
		}

		/// <summary>
		/// Enter commits the purpose and moves focus to the time list. Each list's Enter handler
		/// moves focus on in the same way: purpose, time, thermal bridges, heating, space type,
		/// then btnDodajZonu.
		/// </summary>
		private void lvNamjenaZone_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(this.SelectedVrstaZona != null && this.SelectedVrstaZona != null)
				{
	                SelectedVrstaZonaChanged();
	                
	                if(this.SelectedVrijemeRada != null)
	                {
	                    lvVrijemeRadaSustava.Focus();
	                }
				}
			}
		}
		
	    private void SelectedVrstaZonaChanged()
	    {
            // The Id comes from the highlighted row, not from SelectedVrstaZona, so lvNamjenaZone
            // must have a selection when this runs.
            int idVrstaZone = int.Parse(lvNamjenaZone.SelectedItems[0].Text);

            VrstaZona selectedVrsta = VrstaZonaCollection.Instance.Find(idVrstaZone);

	        // The zone purpose is written to the form's zone before the time list is rebuilt. Item
	        // 0 is then selected, so this assumes GetListByVrstaZone returns at least one entry;
	        // an empty list throws here.
	        FrmZone.SelectedZona.VrstaZone = selectedVrsta;

			PopulateVrijemeRada(selectedVrsta);

			// Selecting item 0 raises SelectedIndexChanged on the time list. That handler only
			// writes the zone's VrijemeRada when SelectedVrijemeRada is already non-null and its
			// flag is true.
			lvVrijemeRadaSustava.Items[0].Selected = true;
            lvVrijemeRadaSustava.FocusedItem = lvVrijemeRadaSustava.Items[0];
            lvVrijemeRadaSustava.EnsureVisible(0);

            // Repaints the form so it shows the zone's new purpose and operating time.
            FrmZone.Refresh();    
	    }

		/// <summary>
		/// As with the purpose list, keyboard and mouse selection both go through the Click
		/// handler.
		/// </summary>
		private void lvVrijemeRadaSustava_SelectedIndexChanged(object sender, EventArgs e)
		{
			lvVrijemeRadaSustava_Click(null, null);
		}

		private void lvVrijemeRadaSustava_Click(object sender, System.EventArgs e)
		{
			// When SelectedVrijemeRada is null, clicks on this list are ignored until LoadFormData
			// or the Leave handler sets it from the zone.
			if(this.SelectedVrijemeRada != null)
			{
				if(lvVrijemeRadaSustava.SelectedItems.Count > 0 && this._flagSelectedVrijemeRada == true)
				{
					VrijemeRada selectedVrsta = VrijemeRadaCollection.Instance.Find(int.Parse(lvVrijemeRadaSustava.SelectedItems[0].Text));

					SelectedVrijemeRada = selectedVrsta;

					// Writes straight to the form's zone, which LoadFormData also copied into
					// SelectedZona.
					this.FrmZone.SelectedZona.VrijemeRada = selectedVrsta;

					SharedEvents.OnChangeInfo(SelectedVrijemeRada.VrstaProstora, DialogIcons.OK);
				}
			}
		}

		/// <summary>
		/// Enter writes the highlighted entry again. Focus moves on only when the thermal-bridge
		/// list already has a value.
		/// </summary>
		private void lvVrijemeRadaSustava_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(this.SelectedVrijemeRada != null && lvVrijemeRadaSustava.SelectedItems.Count > 0)
				{
					int idVrijemeRada = int.Parse(lvVrijemeRadaSustava.SelectedItems[0].Text);

					VrijemeRada selectedVrsta = VrijemeRadaCollection.Instance.Find(idVrijemeRada);

					FrmZone.SelectedZona.VrijemeRada = selectedVrsta;

					if(this.SelectedToplinskiMostovi != null)
					{
						lvToplinskiMostovi.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Same write as Enter, without moving focus. It reads SelectedItems[0], so a row must be
		/// highlighted.
		/// </summary>
		private void lvVrijemeRadaSustava_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(this.SelectedVrijemeRada != null)
			{
				int idVrijemeRada = int.Parse(lvVrijemeRadaSustava.SelectedItems[0].Text);

				VrijemeRada selectedVrsta = VrijemeRadaCollection.Instance.Find(idVrijemeRada);

				FrmZone.SelectedZona.VrijemeRada = selectedVrsta;
			}
		}

		/// <summary>
		/// Ignored while SelectedToplinskiMostovi is null, like the time list. Otherwise the chosen
		/// correction is written into the form's zone.
		/// </summary>
		private void lvToplinskiMostovi_Click(object sender, System.EventArgs e)
		{
			if(this.SelectedToplinskiMostovi != null)
			{
				if(lvToplinskiMostovi.SelectedItems.Count > 0 && this._flagSelectedToplinskiMostovi == true)
				{
					KorekcijaToplinskihMostova selectedVrsta = 
						KorekcijaToplinskihMostovaCollection.Instance.Find(int.Parse(lvToplinskiMostovi
																					.SelectedItems[0].Text));

					SelectedToplinskiMostovi = selectedVrsta;

					FrmZone.SelectedZona.KorekcijaToplinskihMostova = selectedVrsta;

					SharedEvents.OnChangeInfo(SelectedToplinskiMostovi.Naziv, DialogIcons.OK);
				}
			}
		}
		
		/// <summary>
		/// Selection changes go through the Click handler.
		/// </summary>
		private void lvToplinskiMostovi_SelectedIndexChange(object sender, EventArgs e)
		{
			lvToplinskiMostovi_Click(null, null);
		}

		/// <summary>
		/// Enter writes the highlighted correction and moves focus to the heating list when that
		/// list has a value.
		/// </summary>
		private void lvToplinskiMostovi_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(this.SelectedToplinskiMostovi != null)
				{
					int idKorToplMostovi = int.Parse(lvToplinskiMostovi.SelectedItems[0].Text);

					KorekcijaToplinskihMostova selectedVrsta = KorekcijaToplinskihMostovaCollection.Instance.Find(idKorToplMostovi);

					FrmZone.SelectedZona.KorekcijaToplinskihMostova = selectedVrsta;

					if(this.SelectedNacinGrijanja != null)
					{
						lvNacinGrijanja.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Double-click writes the highlighted correction without moving focus.
		/// </summary>
		private void lvToplinskiMostovi_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(this.SelectedToplinskiMostovi != null)
			{
				int idKorToplMostovi = int.Parse(lvToplinskiMostovi.SelectedItems[0].Text);

				KorekcijaToplinskihMostova selectedVrsta = 
					KorekcijaToplinskihMostovaCollection.Instance.Find(idKorToplMostovi);

				FrmZone.SelectedZona.KorekcijaToplinskihMostova = selectedVrsta;
			}
		}

		/// <summary>
		/// Selection changes go through the Click handler.
		/// </summary>
		private void lvNacinGrijanja_SelectedIndexChanged(object sender, EventArgs e)
		{
			lvNacinGrijanja_Click(null, null);
		}

		/// <summary>
		/// Unlike the time and bridge lists, this has no null check on SelectedNacinGrijanja. A
		/// click is applied even when the zone had no heating mode yet.
		/// </summary>
		private void lvNacinGrijanja_Click(object sender, System.EventArgs e)
		{
				if(lvNacinGrijanja.SelectedItems.Count > 0 && this._flagSelectedNacinGrijanja == true)
				{
					NacinGrijanja selectedVrsta = NacinGrijanjaCollection.Instance.Find(int.Parse(lvNacinGrijanja.SelectedItems[0].Text));

					SelectedNacinGrijanja = selectedVrsta;

					this.FrmZone.SelectedZona.NacinGrijanja = selectedVrsta;

					// Heating and cooling share one list, so the same row id is looked up in both
					// the heating and cooling collections. Each id in NacinGrijanjaCollection
					// therefore needs a matching id in NacinHladjenjaCollection.
					NacinHladjenja selectedVrstaForHlad = NacinHladjenjaCollection.Instance.Find(int.Parse(lvNacinGrijanja.SelectedItems[0].Text));

					FrmZone.SelectedZona.NacinHladjenja = selectedVrstaForHlad;

					SharedEvents.OnChangeInfo(SelectedNacinGrijanja.Nacin, DialogIcons.OK);
				}
		}

		/// <summary>
		/// Enter writes both heating and cooling from the one row, then moves focus to the
		/// space-type list when it has a value.
		/// </summary>
		private void lvNacinGrijanja_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(this.SelectedNacinGrijanja != null)
				{
					int idNacinGrijanja = int.Parse(lvNacinGrijanja.SelectedItems[0].Text);

					NacinGrijanja selectedVrsta = NacinGrijanjaCollection.Instance.Find(idNacinGrijanja);

					FrmZone.SelectedZona.NacinGrijanja = selectedVrsta;

					//** Za hladjenje
					int idNacinHladjenja = int.Parse(lvNacinGrijanja.SelectedItems[0].Text);

					NacinHladjenja selectedVrstaForHlad = NacinHladjenjaCollection.Instance.Find(idNacinHladjenja);

					FrmZone.SelectedZona.NacinHladjenja = selectedVrstaForHlad;

					if(this.SelectedVrstaProstoraTemp != null)
					{
						lvVrstaProstora.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Same heating and cooling write as Enter, without moving focus.
		/// </summary>
		private void lvNacinGrijanja_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(this.SelectedNacinGrijanja != null)
			{
				int idNacinGrijanja = int.Parse(lvNacinGrijanja.SelectedItems[0].Text);

				NacinGrijanja selectedVrsta = NacinGrijanjaCollection.Instance.Find(idNacinGrijanja);

				FrmZone.SelectedZona.NacinGrijanja = selectedVrsta;

				//** Za hladjenje
				int idNacinHladjenja = int.Parse(lvNacinGrijanja.SelectedItems[0].Text);

				NacinHladjenja selectedVrstaForHlad = NacinHladjenjaCollection.Instance.Find(idNacinHladjenja);

				FrmZone.SelectedZona.NacinHladjenja = selectedVrstaForHlad;
			}
		}

		/// <summary>
		/// Selection changes go through the Click handler.
		/// </summary>
		private void lvVrstaProstora_SelectedIndexChanged(object sender, EventArgs e)
		{
			lvVrstaProstora_Click(null, null);
		}

		private void lvVrstaProstora_Click(object sender, System.EventArgs e)
		{
				if(lvVrstaProstora.SelectedItems.Count > 0 && this._flagSelectedVrstaProstoraTemp == true)
				{
					int vrstaProstoraId = int.Parse(lvVrstaProstora.SelectedItems[0].Text);
					VrstaObjektaTemperature vrstaProstoraSelected = VrstaObjektaTemperatureCollection.Instance.Find(vrstaProstoraId); 

					// Unlike the other lists, a click here only updates the panel's selection and
					// does not write VrstaObjektaTemperature to the zone. The zone is updated only
					// on Enter or double-click.
					SelectedVrstaProstoraTemp = vrstaProstoraSelected;

					SharedEvents.OnChangeInfo(SelectedVrstaProstoraTemp.VrstaProstora, DialogIcons.OK);
				}
		}

		/// <summary>
		/// Enter commits the space type to the zone, updates whether the two set-point boxes are
		/// editable, and moves focus to btnDodajZonu.
		/// </summary>
		private void lvVrstaProstora_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r' && this.SelectedVrstaProstoraTemp != null)
			{
				int vrstaProstoraId = int.Parse(lvVrstaProstora.SelectedItems[0].Text);
				VrstaObjektaTemperature vrstaProstoraSelected = 
					VrstaObjektaTemperatureCollection.Instance.Find(vrstaProstoraId); 

				FrmZone.SelectedZona.VrstaObjektaTemperature = vrstaProstoraSelected;

				//** HandleDisplay
				this.HandlestrTi_strTiHDisplay();

				btnDodajZonu.Focus();
			}
		}

		/// <summary>
		/// Double-click does the same as Enter except for moving focus.
		/// </summary>
		private void lvVrstaProstora_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(this.SelectedVrstaProstoraTemp != null)
			{
				int vrstaProstoraId = int.Parse(lvVrstaProstora.SelectedItems[0].Text);
				VrstaObjektaTemperature vrstaProstoraSelected = 
					VrstaObjektaTemperatureCollection.Instance.Find(vrstaProstoraId); 

				FrmZone.SelectedZona.VrstaObjektaTemperature = vrstaProstoraSelected;

				//** HandleDisplay
				this.HandlestrTi_strTiHDisplay();
			}
		}

		#endregion

		#region Other Events

		/// <summary>
		/// On leaving a list, its selection is reset to what the zone actually holds. This undoes a
		/// highlighted item that was never committed to the zone.
		/// </summary>
		private void lvNamjenaZone_Leave(object sender, EventArgs e)
		{
			// A zone with no purpose assigns null here, which clears the list's selection.
			SelectedVrstaZona = SelectedZona.VrstaZone;
		}

		private void lvVrijemeRadaSustava_Leave(object sender, EventArgs e)
		{
			SelectedVrijemeRada = SelectedZona.VrijemeRada;
		}
		
		private void lvToplinskiMostovi_Leave(object sender, EventArgs e)
		{
			SelectedToplinskiMostovi = SelectedZona.KorekcijaToplinskihMostova;
		}

		private void lvNacinGrijanja_Leave(object sender, EventArgs e)
		{
			SelectedNacinGrijanja = SelectedZona.NacinGrijanja;
		}

		private void lvVrstaProstora_Leave(object sender, EventArgs e)
		{
			SelectedVrstaProstoraTemp = SelectedZona.VrstaObjektaTemperature;
		}
	
		#endregion

		#region Methods

		private void SelectVrstaZonaItemInList()
		{
			// While this flag is false, the list's Click and SelectedIndexChanged handlers ignore
			// the selection changes made here, so a programmatic select does not write back into
			// the zone or re-enter this setter.
			this._flagSelectVrstaZone = false;

			// The selection is cleared first, so an Id with no matching row leaves the list with
			// nothing selected.
			lvNamjenaZone.SelectedItems.Clear();

			if(lvNamjenaZone.FocusedItem != null)
			{
				lvNamjenaZone.FocusedItem.Focused = false;
			}

			if(this.SelectedVrstaZona != null)
			{
				foreach(ListViewItem item in lvNamjenaZone.Items)
				{
					// Rows are matched by parsing their text, so every row text must be an integer
					// Id, as the Populate methods write it.
					if(int.Parse(item.Text) == SelectedVrstaZona.Id)
					{
						item.Selected = true;
						lvNamjenaZone.FocusedItem = item;
						lvNamjenaZone.EnsureVisible(item.Index);
						break;
					}
				}
			}

			// The flag must be reset on every path. If an exception escaped between the two
			// assignments, clicks on this list would be ignored from then on.
			this._flagSelectVrstaZone = true;
		}

		/// <summary>
		/// Same guarded pattern as SelectVrstaZonaItemInList. In addition, the matched row is
		/// scrolled to the top of the list.
		/// </summary>
		private void SelectNacinGrijanjaItemInList()
		{
			this._flagSelectedNacinGrijanja = false;

			lvNacinGrijanja.SelectedItems.Clear();

			if(lvNacinGrijanja.FocusedItem != null) 
			{
				lvNacinGrijanja.FocusedItem.Focused = false;
			}

			if(this.SelectedNacinGrijanja != null)
			{
				foreach(ListViewItem item in lvNacinGrijanja.Items)
				{
					if(int.Parse(item.Text) == SelectedNacinGrijanja.Id)
					{
						item.Selected = true;

						lvNacinGrijanja.Items[item.Index].Selected = true;
						lvNacinGrijanja.Items[item.Index].Focused = true;

						lvNacinGrijanja.EnsureVisible(item.Index);

						// Scrolls the chosen entry to the top of the list, in addition to making
						// it visible.
						lvNacinGrijanja.TopItem = item;

						break;
					}
				}
			}

			this._flagSelectedNacinGrijanja = true;
		}

		/// <summary>
		/// Same guarded pattern for the thermal-bridge list, including scrolling the match to the
		/// top.
		/// </summary>
		private void SelectToplinskiMostoviItemInList()
		{
			this._flagSelectedToplinskiMostovi = false;

			lvToplinskiMostovi.SelectedItems.Clear();

			if(lvToplinskiMostovi.FocusedItem != null) 
			{
				lvToplinskiMostovi.FocusedItem.Focused = false;
			}

			if(this.SelectedToplinskiMostovi != null)
			{
				foreach(ListViewItem item in lvToplinskiMostovi.Items)
				{
					if(int.Parse(item.Text) == SelectedToplinskiMostovi.Id)
					{
						item.Selected = true;

						lvToplinskiMostovi.Items[item.Index].Selected = true;
						lvToplinskiMostovi.Items[item.Index].Focused = true;

						lvToplinskiMostovi.EnsureVisible(item.Index);

						lvToplinskiMostovi.TopItem = item;

						break;
					}
				}
			}

			this._flagSelectedToplinskiMostovi = true;
		}

		/// <summary>
		/// Same guarded pattern, but without TopItem. The match is only scrolled into view, not to
		/// the top.
		/// </summary>
		private void SelectVrijemeRadaItemInList()
		{
			this._flagSelectedVrijemeRada = false;

			lvVrijemeRadaSustava.SelectedItems.Clear();

			if(lvVrijemeRadaSustava.FocusedItem != null) 
			{
				lvVrijemeRadaSustava.FocusedItem.Focused = false;
			}

			if(this.SelectedVrijemeRada != null)
			{
				foreach(ListViewItem item in lvVrijemeRadaSustava.Items)
				{
					if(int.Parse(item.Text) == SelectedVrijemeRada.Id)
					{
						item.Selected = true;

						lvVrijemeRadaSustava.Items[item.Index].Selected = true;
						lvVrijemeRadaSustava.Items[item.Index].Focused = true;
						lvVrijemeRadaSustava.EnsureVisible(item.Index);
						break;
					}
				}
			}

			this._flagSelectedVrijemeRada = true;
		}

		/// <summary>
		/// Same guarded pattern for the space-type list, driven by SelectedVrstaProstoraTemp.
		/// </summary>
		private void SelectedVrstaProstoraTempInList()
		{
			this._flagSelectedVrstaProstoraTemp = false;

			lvVrstaProstora.SelectedItems.Clear();

			if(lvVrstaProstora.FocusedItem != null) 
			{
				lvVrstaProstora.FocusedItem.Focused = false;
			}

			if(this.SelectedVrstaProstoraTemp != null)
			{
				foreach(ListViewItem item in lvVrstaProstora.Items)
				{
					if(int.Parse(item.Text) == SelectedVrstaProstoraTemp.Id)
					{
						item.Selected = true;

						lvVrstaProstora.Items[item.Index].Selected = true;
						lvVrstaProstora.Items[item.Index].Focused = true;

						lvVrstaProstora.EnsureVisible(item.Index);

						break;
					}
				}
			}

			this._flagSelectedVrstaProstoraTemp = true;
		}

		#endregion

		#region Data Population
		
		/// <summary>
		/// Row text is the entry Id and the second column its name. This method does not clear the
		/// list; the constructor calls it once.
		/// </summary>
		private void PopulateNamjenaZone()
		{
			lvNamjenaZone.SuspendLayout();
            
			foreach(VrstaZona vrsta in VrstaZonaCollection.Instance)
			{
				ListViewItem item = lvNamjenaZone.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.VrstaZone);
				item.ToolTipText = vrsta.ObjectName;
			}	   	
			
			lvNamjenaZone.ResumeLayout();
			lvNamjenaZone.Refresh();
		}

		private void PopulateVrijemeRada(VrstaZona selectedZona)
		{
			// The parameter is a zone purpose, not a zone. Only its ChkStambena value is used.
			lvVrijemeRadaSustava.SuspendLayout();
			// Clearing the items drops the highlight but leaves SelectedVrijemeRada unchanged. Its
			// setter acts only on a new reference, so the row is highlighted again only by an
			// explicit selection, such as the item 0 selection in SelectedVrstaZonaChanged.
			lvVrijemeRadaSustava.Items.Clear();

			// Only the operating-time entries that match the purpose's ChkStambena value are
			// listed. The list is cleared first because this runs again whenever the purpose
			// changes.
			foreach(VrijemeRada vrsta in VrijemeRadaCollection.Instance.GetListByVrstaZone(selectedZona.ChkStambena))
			{
				ListViewItem item = lvVrijemeRadaSustava.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.VrstaProstora);
				item.ToolTipText = vrsta.ObjectName;
			}	   	
			
			lvVrijemeRadaSustava.ResumeLayout();
			lvVrijemeRadaSustava.Refresh();
		}

		/// <summary>
		/// Fills the thermal-bridge list once from the constructor, with the Id as row text and
		/// Naziv as the second column.
		/// </summary>
		private void PopulateToplinskiMostovi()
		{
			lvToplinskiMostovi.SuspendLayout();
			
			foreach(KorekcijaToplinskihMostova vrsta in KorekcijaToplinskihMostovaCollection.Instance)
			{
				ListViewItem item = lvToplinskiMostovi.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.Naziv);
				item.ToolTipText = vrsta.ObjectName;
			}	   	
			
			lvToplinskiMostovi.ResumeLayout();
			lvToplinskiMostovi.Refresh();
		}

		/// <summary>
		/// One row per heating mode. The click handlers reuse each row's Id for the cooling lookup.
		/// </summary>
		private void PopulateNacinGrijanja()
		{
			lvNacinGrijanja.SuspendLayout();

			foreach(NacinGrijanja vrsta in NacinGrijanjaCollection.Instance)
			{
				ListViewItem item = lvNacinGrijanja.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.Nacin);
				item.ToolTipText = vrsta.ObjectName;
			}	   	

			lvNacinGrijanja.ResumeLayout();
			lvNacinGrijanja.Refresh();
		}

		private void PopulateVrstaProstoraTemp()
		{
			// Unlike the other Populate methods, this one does not clear the list, so calling it
			// twice would duplicate the items.
			foreach(VrstaObjektaTemperature vrsta in VrstaObjektaTemperatureCollection.Instance)
			{
				ListViewItem item = lvVrstaProstora.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.VrstaProstora);
				item.ToolTipText = vrsta.ObjectName;
			}	   	
			
			lvToplinskiMostovi.ResumeLayout();
			lvToplinskiMostovi.Refresh();
		}

		#endregion

		#region Load Data - Form

		private void LoadFormData()
		{
			// A form with no selected zone falls back to zone 0, matching the constructor.
			if(FrmZone.SelectedZona == null)
			{
				this.SelectedZona = ZonaCollection.Instance[0];
			}
			else 
			{
				this.SelectedZona = FrmZone.SelectedZona;
			}

			// Each assignment re-highlights its list only when the entry differs from the one
			// already held.
			this.SelectedVrstaZona = SelectedZona.VrstaZone;
			this.SelectedVrijemeRada = SelectedZona.VrijemeRada;
			this.SelectedToplinskiMostovi = SelectedZona.KorekcijaToplinskihMostova;
			this.SelectedNacinGrijanja = SelectedZona.NacinGrijanja;
			this.SelectedVrstaProstoraTemp = SelectedZona.VrstaObjektaTemperature;

			// Text boxes receive the zone's string properties as stored; no formatting is done
			// here.
			txtNazivZone.Text = SelectedZona.NazivZone;
			// The floor count box is read-only and is never saved back in SaveFormData. It only
			// displays StrBrojEtaza.
			txtBrojEtaza.Text = SelectedZona.StrBrojEtaza;
			txtAf.Text = SelectedZona.StrAf;
			// This mirrors SaveFormData: strTiH goes to the C box and strTi to the H box.
			txtPiIntSetC.Text = SelectedZona.strTiH;
			txtPiIntSetH.Text = SelectedZona.strTi;
			txtPi.Text = SelectedZona.strFi_i; 
			txtVe.Text = SelectedZona.strObujamGrijanogProstora;

			// Without this guard, setting chkRekonstrukcija would save right away. That would
			// write the previous zone's chkRekonstrukcijaViseOd50 state into this zone before the
			// next line loads the stored value.
			_loadingRekonstrukcija = true;
			chkRekonstrukcija.Checked = SelectedZona.ChkRekonstrukcija;
			chkRekonstrukcijaViseOd50.Checked = SelectedZona.ChkRekonstrukcijaViseOd50;
			_loadingRekonstrukcija = false;
			// The "more than 50" flag is shown only while reconstruction is checked. Its stored
			// value is loaded either way.
			chkRekonstrukcijaViseOd50.Visible = chkRekonstrukcija.Checked;

			//** HandleDisplay
			this.HandlestrTi_strTiHDisplay();
		}

		#endregion

		#region Name - Set Data - Form Objects
		
		private void SaveFormData()
		{
			// Values are written as typed strings. No parsing happens here; any conversion is up
			// to Zona's string properties.
			SelectedZona.NazivZone = txtNazivZone.Text;

			SelectedZona.StrAf = txtAf.Text;
			SelectedZona.strObujamGrijanogProstora = txtVe.Text;

			// The box labelled C is stored in strTiH and the box labelled H in strTi. LoadFormData
			// reads them back the same way, so the mapping must be changed in both places
			// together.
			SelectedZona.strTiH = txtPiIntSetC.Text;
			SelectedZona.strTi = txtPiIntSetH.Text;

			SelectedZona.strFi_i = txtPi.Text;

			SelectedZona.ChkRekonstrukcija = chkRekonstrukcija.Checked;
			SelectedZona.ChkRekonstrukcijaViseOd50 = chkRekonstrukcijaViseOd50.Checked;

			// The form's zone is reassigned to this panel's SelectedZona after the fields are
			// written. The field writes above go to this panel's SelectedZona, the zone being
			// shown.
			FrmZone.SelectedZona = SelectedZona;
			FrmZone.Refresh();
		}

		public void HandlestrTi_strTiHDisplay()
		{
			// This is also called from LoadFormData, so SelectedVrstaProstoraTemp must be non-null
			// by then. A zone with no VrstaObjektaTemperature throws here.
			if (SelectedVrstaProstoraTemp.ChkRucniUnos == false)
			{
				// A space type with ChkRucniUnos false makes both set-point boxes display-only;
				// true lets the user type them.
				txtPiIntSetC.ReadOnly = true;
				txtPiIntSetH.ReadOnly = true;
			}
			else 
			{
				txtPiIntSetC.ReadOnly = false;
				txtPiIntSetH.ReadOnly = false;
			}
		}

		#endregion

		private void FormObjectKeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in a text box is consumed so it does not beep or trigger a default button, and
			// it saves exactly as leaving the box does.
			if(e.KeyChar == 13)
			{
				e.Handled = true;
				FormObjectLeave(sender, e);
			}
		}

		/// <summary>
		/// Both check boxes share this handler, so toggling either one saves every field. The
		/// second box's visibility always follows the first box's Checked state.
		/// </summary>
		private void chkRekonstrukcija_CheckedChanged(object sender, EventArgs e)
		{
			// Setting Checked in LoadFormData also raises this event; nothing is saved then.
			// Saving is limited to when frmZone is the current form.
			if(!_loadingRekonstrukcija && SharedUI.CommonFormElementsAbstract.CurrentForm is frmZone)
			{
				chkRekonstrukcijaViseOd50.Visible = chkRekonstrukcija.Checked;
				SaveFormData();
			}
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			// The panel closes its parent only when it is hosted directly in a Form. Nested in
			// another container, OK does nothing.
			if (this.Parent != null && this.Parent is Form)
				((Form)(this.Parent)).Close();
		}

		/// <summary>
		/// Releases the designer components and the control. It does not call UnsubscribeEvents, so
		/// DisposeUserControl is still needed for the static events.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Creates the controls, places them and wires their events. Every text box's Leave goes to
		/// FormObjectLeave. Each list's SelectedIndexChanged, Click, KeyPress, Leave and
		/// MouseDoubleClick go to its own handlers. All lists use Details view with MultiSelect
		/// off, so SelectedItems[0] is the only highlighted row. HideSelection is false, so the
		/// highlight stays visible after focus moves on.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnDodajZonu = new System.Windows.Forms.Button();
			this.labelPiI = new System.Windows.Forms.Label();
			this.labelIntSetC = new System.Windows.Forms.Label();
			this.labelIntSetH = new System.Windows.Forms.Label();
			this.labelVrstaProstora = new System.Windows.Forms.Label();
			this.txtBrojEtaza = new System.Windows.Forms.TextBox();
			this.labelBrojEtaza = new System.Windows.Forms.Label();
			this.labelAf = new System.Windows.Forms.Label();
			this.labelNacinGrijanja = new System.Windows.Forms.Label();
			this.labelVrijemeRadaSustava = new System.Windows.Forms.Label();
			this.labelNazivZone = new System.Windows.Forms.Label();
			this.labelNamjenaZone = new System.Windows.Forms.Label();
			this.labelZgradaJedan = new System.Windows.Forms.Label();
			this.txtNazivZone = new SharedUI.comTextBox();
			this.lvNamjenaZone = new System.Windows.Forms.ListView();
			this.columnId = new System.Windows.Forms.ColumnHeader();
			this.columnVrsta = new System.Windows.Forms.ColumnHeader();
			this.lvVrijemeRadaSustava = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lvToplinskiMostovi = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.lvNacinGrijanja = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.lvVrstaProstora = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.lbVe = new System.Windows.Forms.Label();
			this.txtAf = new SharedUI.comTextBox();
			this.txtPiIntSetH = new SharedUI.comTextBox();
			this.txtPiIntSetC = new SharedUI.comTextBox();
			this.txtPi = new SharedUI.comTextBox();
			this.txtVe = new SharedUI.comTextBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.chkRekonstrukcijaViseOd50 = new System.Windows.Forms.CheckBox();
			this.chkRekonstrukcija = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnDodajZonu
			// 
			this.btnDodajZonu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDodajZonu.Location = new System.Drawing.Point(12, 467);
			this.btnDodajZonu.Name = "btnDodajZonu";
			this.btnDodajZonu.Size = new System.Drawing.Size(172, 28);
			this.btnDodajZonu.TabIndex = 23;
			this.btnDodajZonu.Tag = "Dodaj novu zonu";
			this.btnDodajZonu.Text = "Dodaj novu zonu";
			this.btnDodajZonu.UseVisualStyleBackColor = true;
			this.btnDodajZonu.Visible = false;
			this.btnDodajZonu.Click += new System.EventHandler(this.btnDodajZonu_Click);
			// 
			// labelPiI
			// 
			this.labelPiI.AutoSize = true;
			this.labelPiI.Location = new System.Drawing.Point(50, 71);
			this.labelPiI.Name = "labelPiI";
			this.labelPiI.Size = new System.Drawing.Size(22, 13);
			this.labelPiI.TabIndex = 199;
			this.labelPiI.Tag = "Φi";
			this.labelPiI.Text = "Φi:";
			// 
			// labelIntSetC
			// 
			this.labelIntSetC.AutoSize = true;
			this.labelIntSetC.Location = new System.Drawing.Point(188, 71);
			this.labelIntSetC.Name = "labelIntSetC";
			this.labelIntSetC.Size = new System.Drawing.Size(65, 13);
			this.labelIntSetC.TabIndex = 198;
			this.labelIntSetC.Text = "ΦInt, set, C:";
			// 
			// labelIntSetH
			// 
			this.labelIntSetH.AutoSize = true;
			this.labelIntSetH.Location = new System.Drawing.Point(9, 97);
			this.labelIntSetH.Name = "labelIntSetH";
			this.labelIntSetH.Size = new System.Drawing.Size(63, 13);
			this.labelIntSetH.TabIndex = 197;
			this.labelIntSetH.Text = "ΦInt, set,H:";
			// 
			// labelVrstaProstora
			// 
			this.labelVrstaProstora.AutoSize = true;
			this.labelVrstaProstora.Location = new System.Drawing.Point(366, 222);
			this.labelVrstaProstora.Name = "labelVrstaProstora";
			this.labelVrstaProstora.Size = new System.Drawing.Size(75, 13);
			this.labelVrstaProstora.TabIndex = 196;
			this.labelVrstaProstora.Tag = "Vrsta prostora";
			this.labelVrstaProstora.Text = "Vrsta prostora:";
			// 
			// txtBrojEtaza
			// 
			this.txtBrojEtaza.Location = new System.Drawing.Point(81, 120);
			this.txtBrojEtaza.Name = "txtBrojEtaza";
			this.txtBrojEtaza.ReadOnly = true;
			this.txtBrojEtaza.Size = new System.Drawing.Size(45, 20);
			this.txtBrojEtaza.TabIndex = 182;
			this.txtBrojEtaza.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// labelBrojEtaza
			// 
			this.labelBrojEtaza.AutoSize = true;
			this.labelBrojEtaza.Location = new System.Drawing.Point(18, 123);
			this.labelBrojEtaza.Name = "labelBrojEtaza";
			this.labelBrojEtaza.Size = new System.Drawing.Size(57, 13);
			this.labelBrojEtaza.TabIndex = 193;
			this.labelBrojEtaza.Tag = "Broj etaža";
			this.labelBrojEtaza.Text = "Broj etaža:";
			// 
			// labelAf
			// 
			this.labelAf.AutoSize = true;
			this.labelAf.Location = new System.Drawing.Point(57, 46);
			this.labelAf.Name = "labelAf";
			this.labelAf.Size = new System.Drawing.Size(20, 13);
			this.labelAf.TabIndex = 192;
			this.labelAf.Tag = "Af";
			this.labelAf.Text = "Af:";
			// 
			// labelNacinGrijanja
			// 
			this.labelNacinGrijanja.AutoSize = true;
			this.labelNacinGrijanja.Location = new System.Drawing.Point(9, 226);
			this.labelNacinGrijanja.Name = "labelNacinGrijanja";
			this.labelNacinGrijanja.Size = new System.Drawing.Size(123, 13);
			this.labelNacinGrijanja.TabIndex = 190;
			this.labelNacinGrijanja.Tag = "Način grijanja";
			this.labelNacinGrijanja.Text = "Način grijanja i hlađenja:";
			// 
			// labelVrijemeRadaSustava
			// 
			this.labelVrijemeRadaSustava.AutoSize = true;
			this.labelVrijemeRadaSustava.Location = new System.Drawing.Point(366, 13);
			this.labelVrijemeRadaSustava.Name = "labelVrijemeRadaSustava";
			this.labelVrijemeRadaSustava.Size = new System.Drawing.Size(108, 13);
			this.labelVrijemeRadaSustava.TabIndex = 189;
			this.labelVrijemeRadaSustava.Tag = "Vrijeme rada sustava";
			this.labelVrijemeRadaSustava.Text = "Vrijeme rada sustava:";
			// 
			// labelNazivZone
			// 
			this.labelNazivZone.AutoSize = true;
			this.labelNazivZone.Location = new System.Drawing.Point(9, 16);
			this.labelNazivZone.Name = "labelNazivZone";
			this.labelNazivZone.Size = new System.Drawing.Size(63, 13);
			this.labelNazivZone.TabIndex = 177;
			this.labelNazivZone.Tag = "Naziv zone";
			this.labelNazivZone.Text = "Naziv zone:";
			// 
			// labelNamjenaZone
			// 
			this.labelNamjenaZone.AutoSize = true;
			this.labelNamjenaZone.Location = new System.Drawing.Point(9, 147);
			this.labelNamjenaZone.Name = "labelNamjenaZone";
			this.labelNamjenaZone.Size = new System.Drawing.Size(78, 13);
			this.labelNamjenaZone.TabIndex = 176;
			this.labelNamjenaZone.Tag = "Namjena zone";
			this.labelNamjenaZone.Text = "Namjena zone:";
			// 
			// labelZgradaJedan
			// 
			this.labelZgradaJedan.AutoSize = true;
			this.labelZgradaJedan.Location = new System.Drawing.Point(9, 331);
			this.labelZgradaJedan.Name = "labelZgradaJedan";
			this.labelZgradaJedan.Size = new System.Drawing.Size(133, 13);
			this.labelZgradaJedan.TabIndex = 174;
			this.labelZgradaJedan.Tag = "Zgrada s 1 stanom";
			this.labelZgradaJedan.Text = "Utjecaj toplinskih mostova:";
			// 
			// txtNazivZone
			// 
			this.txtNazivZone.Location = new System.Drawing.Point(81, 13);
			this.txtNazivZone.Name = "txtNazivZone";
			this.txtNazivZone.Size = new System.Drawing.Size(223, 20);
			this.txtNazivZone.TabIndex = 10;
			this.txtNazivZone.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// lvNamjenaZone
			// 
			this.lvNamjenaZone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnId,
				this.columnVrsta});
			this.lvNamjenaZone.FullRowSelect = true;
			this.lvNamjenaZone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvNamjenaZone.HideSelection = false;
			this.lvNamjenaZone.Location = new System.Drawing.Point(12, 163);
			this.lvNamjenaZone.Margin = new System.Windows.Forms.Padding(0);
			this.lvNamjenaZone.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvNamjenaZone.MultiSelect = false;
			this.lvNamjenaZone.Name = "lvNamjenaZone";
			this.lvNamjenaZone.ShowItemToolTips = true;
			this.lvNamjenaZone.Size = new System.Drawing.Size(292, 55);
			this.lvNamjenaZone.TabIndex = 18;
			this.lvNamjenaZone.Tag = "Odaberite namjenu zone";
			this.lvNamjenaZone.UseCompatibleStateImageBehavior = false;
			this.lvNamjenaZone.View = System.Windows.Forms.View.Details;
			this.lvNamjenaZone.SelectedIndexChanged += new System.EventHandler(this.lvNamjenaZone_SelectedIndexChanged);
			this.lvNamjenaZone.Click += new System.EventHandler(this.lvNamjenaZone_Click);
			this.lvNamjenaZone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvNamjenaZone_KeyPress);
			this.lvNamjenaZone.Leave += new System.EventHandler(this.lvNamjenaZone_Leave);
			this.lvNamjenaZone.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNamjenaZone_MouseDoubleClick);
			// 
			// columnId
			// 
			this.columnId.Text = "#";
			this.columnId.Width = 25;
			// 
			// columnVrsta
			// 
			this.columnVrsta.Text = "Vrsta";
			this.columnVrsta.Width = 230;
			// 
			// lvVrijemeRadaSustava
			// 
			this.lvVrijemeRadaSustava.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.lvVrijemeRadaSustava.FullRowSelect = true;
			this.lvVrijemeRadaSustava.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvVrijemeRadaSustava.HideSelection = false;
			this.lvVrijemeRadaSustava.Location = new System.Drawing.Point(369, 29);
			this.lvVrijemeRadaSustava.Margin = new System.Windows.Forms.Padding(0);
			this.lvVrijemeRadaSustava.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvVrijemeRadaSustava.MultiSelect = false;
			this.lvVrijemeRadaSustava.Name = "lvVrijemeRadaSustava";
			this.lvVrijemeRadaSustava.ShowItemToolTips = true;
			this.lvVrijemeRadaSustava.Size = new System.Drawing.Size(292, 185);
			this.lvVrijemeRadaSustava.TabIndex = 19;
			this.lvVrijemeRadaSustava.Tag = "Odaberite vrstu projekta";
			this.lvVrijemeRadaSustava.UseCompatibleStateImageBehavior = false;
			this.lvVrijemeRadaSustava.View = System.Windows.Forms.View.Details;
			this.lvVrijemeRadaSustava.SelectedIndexChanged += new System.EventHandler(this.lvVrijemeRadaSustava_SelectedIndexChanged);
			this.lvVrijemeRadaSustava.Click += new System.EventHandler(this.lvVrijemeRadaSustava_Click);
			this.lvVrijemeRadaSustava.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvVrijemeRadaSustava_KeyPress);
			this.lvVrijemeRadaSustava.Leave += new System.EventHandler(this.lvVrijemeRadaSustava_Leave);
			this.lvVrijemeRadaSustava.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvVrijemeRadaSustava_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "#";
			this.columnHeader1.Width = 25;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Vrsta";
			this.columnHeader2.Width = 230;
			// 
			// lvToplinskiMostovi
			// 
			this.lvToplinskiMostovi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader3,
				this.columnHeader4});
			this.lvToplinskiMostovi.FullRowSelect = true;
			this.lvToplinskiMostovi.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvToplinskiMostovi.HideSelection = false;
			this.lvToplinskiMostovi.Location = new System.Drawing.Point(12, 347);
			this.lvToplinskiMostovi.Margin = new System.Windows.Forms.Padding(0);
			this.lvToplinskiMostovi.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvToplinskiMostovi.MultiSelect = false;
			this.lvToplinskiMostovi.Name = "lvToplinskiMostovi";
			this.lvToplinskiMostovi.ShowItemToolTips = true;
			this.lvToplinskiMostovi.Size = new System.Drawing.Size(292, 93);
			this.lvToplinskiMostovi.TabIndex = 20;
			this.lvToplinskiMostovi.Tag = "Odaberite vrstu projekta";
			this.lvToplinskiMostovi.UseCompatibleStateImageBehavior = false;
			this.lvToplinskiMostovi.View = System.Windows.Forms.View.Details;
			this.lvToplinskiMostovi.SelectedIndexChanged += new System.EventHandler(this.lvToplinskiMostovi_SelectedIndexChange);
			this.lvToplinskiMostovi.Click += new System.EventHandler(this.lvToplinskiMostovi_Click);
			this.lvToplinskiMostovi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvToplinskiMostovi_KeyPress);
			this.lvToplinskiMostovi.Leave += new System.EventHandler(this.lvToplinskiMostovi_Leave);
			this.lvToplinskiMostovi.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvToplinskiMostovi_MouseDoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "#";
			this.columnHeader3.Width = 25;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Vrsta";
			this.columnHeader4.Width = 230;
			// 
			// lvNacinGrijanja
			// 
			this.lvNacinGrijanja.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader5,
				this.columnHeader6});
			this.lvNacinGrijanja.FullRowSelect = true;
			this.lvNacinGrijanja.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvNacinGrijanja.HideSelection = false;
			this.lvNacinGrijanja.Location = new System.Drawing.Point(12, 242);
			this.lvNacinGrijanja.Margin = new System.Windows.Forms.Padding(0);
			this.lvNacinGrijanja.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvNacinGrijanja.MultiSelect = false;
			this.lvNacinGrijanja.Name = "lvNacinGrijanja";
			this.lvNacinGrijanja.ShowItemToolTips = true;
			this.lvNacinGrijanja.Size = new System.Drawing.Size(292, 75);
			this.lvNacinGrijanja.TabIndex = 21;
			this.lvNacinGrijanja.Tag = "Odaberite vrstu projekta";
			this.lvNacinGrijanja.UseCompatibleStateImageBehavior = false;
			this.lvNacinGrijanja.View = System.Windows.Forms.View.Details;
			this.lvNacinGrijanja.SelectedIndexChanged += new System.EventHandler(this.lvNacinGrijanja_SelectedIndexChanged);
			this.lvNacinGrijanja.Click += new System.EventHandler(this.lvNacinGrijanja_Click);
			this.lvNacinGrijanja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvNacinGrijanja_KeyPress);
			this.lvNacinGrijanja.Leave += new System.EventHandler(this.lvNacinGrijanja_Leave);
			this.lvNacinGrijanja.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNacinGrijanja_MouseDoubleClick);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "#";
			this.columnHeader5.Width = 25;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Vrsta";
			this.columnHeader6.Width = 230;
			// 
			// lvVrstaProstora
			// 
			this.lvVrstaProstora.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader7,
				this.columnHeader8});
			this.lvVrstaProstora.FullRowSelect = true;
			this.lvVrstaProstora.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvVrstaProstora.HideSelection = false;
			this.lvVrstaProstora.Location = new System.Drawing.Point(369, 238);
			this.lvVrstaProstora.Margin = new System.Windows.Forms.Padding(0);
			this.lvVrstaProstora.MinimumSize = new System.Drawing.Size(292, 59);
			this.lvVrstaProstora.MultiSelect = false;
			this.lvVrstaProstora.Name = "lvVrstaProstora";
			this.lvVrstaProstora.ShowItemToolTips = true;
			this.lvVrstaProstora.Size = new System.Drawing.Size(292, 202);
			this.lvVrstaProstora.TabIndex = 22;
			this.lvVrstaProstora.Tag = "Odaberite vrstu projekta";
			this.lvVrstaProstora.UseCompatibleStateImageBehavior = false;
			this.lvVrstaProstora.View = System.Windows.Forms.View.Details;
			this.lvVrstaProstora.SelectedIndexChanged += new System.EventHandler(this.lvVrstaProstora_SelectedIndexChanged);
			this.lvVrstaProstora.Click += new System.EventHandler(this.lvVrstaProstora_Click);
			this.lvVrstaProstora.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvVrstaProstora_KeyPress);
			this.lvVrstaProstora.Leave += new System.EventHandler(this.lvVrstaProstora_Leave);
			this.lvVrstaProstora.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvVrstaProstora_MouseDoubleClick);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "#";
			this.columnHeader7.Width = 25;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Vrsta";
			this.columnHeader8.Width = 230;
			// 
			// lbVe
			// 
			this.lbVe.AutoSize = true;
			this.lbVe.Location = new System.Drawing.Point(230, 45);
			this.lbVe.Name = "lbVe";
			this.lbVe.Size = new System.Drawing.Size(23, 13);
			this.lbVe.TabIndex = 215;
			this.lbVe.Text = "Ve:";
			// 
			// txtAf
			// 
			this.txtAf.Location = new System.Drawing.Point(81, 41);
			this.txtAf.Name = "txtAf";
			this.txtAf.Size = new System.Drawing.Size(45, 20);
			this.txtAf.TabIndex = 11;
			this.txtAf.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// txtPiIntSetH
			// 
			this.txtPiIntSetH.Location = new System.Drawing.Point(81, 94);
			this.txtPiIntSetH.Name = "txtPiIntSetH";
			this.txtPiIntSetH.Size = new System.Drawing.Size(45, 20);
			this.txtPiIntSetH.TabIndex = 15;
			this.txtPiIntSetH.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// txtPiIntSetC
			// 
			this.txtPiIntSetC.Location = new System.Drawing.Point(259, 68);
			this.txtPiIntSetC.Name = "txtPiIntSetC";
			this.txtPiIntSetC.Size = new System.Drawing.Size(45, 20);
			this.txtPiIntSetC.TabIndex = 16;
			this.txtPiIntSetC.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// txtPi
			// 
			this.txtPi.Location = new System.Drawing.Point(81, 68);
			this.txtPi.Name = "txtPi";
			this.txtPi.Size = new System.Drawing.Size(45, 20);
			this.txtPi.TabIndex = 13;
			this.txtPi.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// txtVe
			// 
			this.txtVe.Location = new System.Drawing.Point(259, 42);
			this.txtVe.Name = "txtVe";
			this.txtVe.Size = new System.Drawing.Size(45, 20);
			this.txtVe.TabIndex = 14;
			this.txtVe.Leave += new System.EventHandler(this.FormObjectLeave);
			// 
			// BtnOK
			// 
			this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.BtnOK.Location = new System.Drawing.Point(257, 467);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(165, 28);
			this.BtnOK.TabIndex = 217;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// chkRekonstrukcijaViseOd50
			// 
			this.chkRekonstrukcijaViseOd50.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRekonstrukcijaViseOd50.Location = new System.Drawing.Point(181, 120);
			this.chkRekonstrukcijaViseOd50.Name = "chkRekonstrukcijaViseOd50";
			this.chkRekonstrukcijaViseOd50.Size = new System.Drawing.Size(123, 20);
			this.chkRekonstrukcijaViseOd50.TabIndex = 218;
			this.chkRekonstrukcijaViseOd50.Text = "Dogradnja >= 50 m2";
			this.chkRekonstrukcijaViseOd50.UseVisualStyleBackColor = true;
			this.chkRekonstrukcijaViseOd50.CheckedChanged += new System.EventHandler(this.chkRekonstrukcija_CheckedChanged);
			// 
			// chkRekonstrukcija
			// 
			this.chkRekonstrukcija.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRekonstrukcija.Location = new System.Drawing.Point(181, 94);
			this.chkRekonstrukcija.Name = "chkRekonstrukcija";
			this.chkRekonstrukcija.Size = new System.Drawing.Size(123, 20);
			this.chkRekonstrukcija.TabIndex = 219;
			this.chkRekonstrukcija.Text = "Rekonstrukcija:";
			this.chkRekonstrukcija.UseVisualStyleBackColor = true;
			this.chkRekonstrukcija.CheckedChanged += new System.EventHandler(this.chkRekonstrukcija_CheckedChanged);
			// 
			// ucBrziUnosZonaQi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(0, 300);
			this.Controls.Add(this.chkRekonstrukcijaViseOd50);
			this.Controls.Add(this.chkRekonstrukcija);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.txtVe);
			this.Controls.Add(this.txtPi);
			this.Controls.Add(this.txtPiIntSetC);
			this.Controls.Add(this.txtPiIntSetH);
			this.Controls.Add(this.txtAf);
			this.Controls.Add(this.lbVe);
			this.Controls.Add(this.lvVrstaProstora);
			this.Controls.Add(this.lvNacinGrijanja);
			this.Controls.Add(this.lvToplinskiMostovi);
			this.Controls.Add(this.lvVrijemeRadaSustava);
			this.Controls.Add(this.lvNamjenaZone);
			this.Controls.Add(this.txtNazivZone);
			this.Controls.Add(this.btnDodajZonu);
			this.Controls.Add(this.labelPiI);
			this.Controls.Add(this.labelIntSetC);
			this.Controls.Add(this.labelIntSetH);
			this.Controls.Add(this.labelVrstaProstora);
			this.Controls.Add(this.txtBrojEtaza);
			this.Controls.Add(this.labelBrojEtaza);
			this.Controls.Add(this.labelAf);
			this.Controls.Add(this.labelNacinGrijanja);
			this.Controls.Add(this.labelVrijemeRadaSustava);
			this.Controls.Add(this.labelNazivZone);
			this.Controls.Add(this.labelNamjenaZone);
			this.Controls.Add(this.labelZgradaJedan);
			this.Name = "ucBrziUnosZonaQi";
			this.Size = new System.Drawing.Size(677, 512);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
