/*
 * Shows the internal heat gains of the active zone as a read-only three-column grid. The rows are
 * a header block that depends on the calculation type, then month name, hours and Q_int for twelve
 * months, then a yearly total. On selection, on a visibility change or on a zone change, the form
 * binds to the zone's ToplinskiDobitak, exposes it as Properties, expands the "02. Unutarnji
 * dobici" property-grid category and refills the grid. Recalculation events only refill the grid,
 * and only while this form is current. SubscribeEvents and UnSubscribeEvents must stay symmetric,
 * handler for handler.
 */
using Basics;
using BasicLibrary;
using SharedUI;
using System;
using System.Windows.Forms;

namespace ToplinskiDobici {
    /// <summary>
    /// Klasa sučelja za unutarnje dobitke
    /// </summary>
    public partial class FrmUnutarnjiDobici : CommonFormElements {

        #region constructor
        /// <summary>
        /// Only builds the controls: unlike the three-argument overload it neither sets formIndex
        /// and formCount nor calls Set_BaseAndEvents or OnLoad.
        /// </summary>
        public FrmUnutarnjiDobici(uiToplinskiDobici uiToplinskiDobici) => InitializeComponent();
        public FrmUnutarnjiDobici(uiToplinskiDobici uiToplinskiDobici, int formIndex, int formCount) {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiToplinskiDobici);
        } 

        /// <summary>
        /// InitializeComponent must run first so the grid and the navigation buttons exist before
        /// Set_BaseAndEvents and OnLoad use the form; on Form, OnLoad raises Load with null event
        /// args.
        /// </summary>
        private void formSetUp(uiToplinskiDobici uiToplinskiDobici) {
            InitializeComponent();
            Set_BaseAndEvents(uiToplinskiDobici, this, null);
            OnLoad(null);
        }
        #endregion constructor

        #region events

        protected override void SubscribeEvents() {
            base.SubscribeEvents();

            // VisibleChanged goes to the same handler as FormSelected, so showing or hiding the
            // form also rebinds Properties and refills the grid.
            FormSelected += FrmUnutarnjiDobici_FormSelected;
            this.VisibleChanged += FrmUnutarnjiDobici_FormSelected;
            Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.ProracunChanged += ToplinskiDobitakCollection_ProracunChanged;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
        }

        protected override void UnSubscribeEvents() {
            base.UnSubscribeEvents();

            FormSelected -= FrmUnutarnjiDobici_FormSelected;
            this.VisibleChanged -= FrmUnutarnjiDobici_FormSelected;
            Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.ProracunChanged -= ToplinskiDobitakCollection_ProracunChanged;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
        }
        #endregion events

        /// <summary>
        /// Evaluated again on every read, looking up the collection by whatever zone is active at
        /// that moment; PopuniDataGridView reads it many times, so each row follows the current
        /// active zone.
        /// </summary>
        public Proracuni.ToplinskiDobici.ToplinskiDobitak SelectedToplinskiDobitak => Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
        /// <summary>
        /// Puts 400 into the Tag of each of the three columns; the Resize handler calls this just
        /// before ResizeComponents.ResizeDataGridView.
        /// </summary>
        private void SetMaxWidth() {
            dgvUnutarnjiDobici.Columns[0].Tag = 400;
            dgvUnutarnjiDobici.Columns[1].Tag = 400;
            dgvUnutarnjiDobici.Columns[2].Tag = 400;
        }

        /// <summary>
        /// Clears and rebuilds every row. One data array is reused, and each Rows.Add copies its
        /// current three values into a new row, so overwriting the array between adds is safe.
        /// </summary>
        private void PopuniDataGridView() {
            dgvUnutarnjiDobici.Rows.Clear();
            string[] data = new string[3];
            string[] emptyRow = new string[3] { "" ,
                                              "" ,
                                              ""
            };
            data[0] = "Vrsta proračuna";
            data[1] = SelectedToplinskiDobitak.StrInterniTipProracuna;
            data[2] = "";
            dgvUnutarnjiDobici.Rows.Add(data);
            // Type 1 shows area, specific load and φ int; type 2 shows only the user-entered
            // value; type 3 shows the annex subtype and its details. Any other value adds nothing
            // beyond the "Vrsta proračuna" row.
            switch (SelectedToplinskiDobitak.InterniTipProracuna) {
                case 1:
                    data[0] = "Ak [m<sup>2</sup>]";
                    data[1] = SelectedToplinskiDobitak.strPlostinaKorisnePovrsine;
                    data[2] = "";
                    dgvUnutarnjiDobici.Rows.Add(data);
                    data[0] = "q<sub>spec</sub> [W/m2]";
                    data[1] = SelectedToplinskiDobitak.StrQSpec;
                    data[2] = "";
                    dgvUnutarnjiDobici.Rows.Add(data);
                    data[0] = "φ int [W]";
                    data[1] = SelectedToplinskiDobitak.StrFi_int;
                    data[2] = "";
                    dgvUnutarnjiDobici.Rows.Add(data);
                    break;
                case 2:
                    data[0] = "Korisnički unos φ int [W]";
                    data[1] = SelectedToplinskiDobitak.StrKorisnickaVrijednostQi;
                    data[2] = "";
                    dgvUnutarnjiDobici.Rows.Add(data);
                    break;
                case 3:
                    data[0] = "Podvrsta proračuna";
                    data[1] = SelectedToplinskiDobitak.strTipAnnex;
                    data[2] = "";
                    dgvUnutarnjiDobici.Rows.Add(data);
					// For TipAnnex 1, a TipObjekta of 1 or 2 picks the label of the share row. Any
					// other TipObjekta skips that row, but the other-rooms and Ak rows are still
					// added.
					if (SelectedToplinskiDobitak.TipAnnex == 1) {
                        data[0] = "Objekt";
                        data[1] = SelectedToplinskiDobitak.strTipObjekta;
                        data[2] = "";
                        dgvUnutarnjiDobici.Rows.Add(data);
                        if (SelectedToplinskiDobitak.TipObjekta == 1) {
                            data[0] = "Dnevna soba i kuhinja [%]";
                            data[1] = SelectedToplinskiDobitak.strInterniKoristnost;
                            data[2] = "";
                            dgvUnutarnjiDobici.Rows.Add(data);
                        }
                        else if (SelectedToplinskiDobitak.TipObjekta == 2) {
                            data[0] = "Prostorije ureda [%]";
                            data[1] = SelectedToplinskiDobitak.strInterniKoristnost;
                            data[2] = "";
                            dgvUnutarnjiDobici.Rows.Add(data);
                        }
                        data[0] = "Ostale prostorije [%]";
                        data[1] = SelectedToplinskiDobitak.strOstaleProstorije;
                        data[2] = "";
                        dgvUnutarnjiDobici.Rows.Add(data);
                        data[0] = "Ak [m<sup>2</sup>]";
                        data[1] = SelectedToplinskiDobitak.strPlostinaKorisnePovrsine;
                        data[2] = "";
                        dgvUnutarnjiDobici.Rows.Add(data);
                    }
					else {
                        // In the other annex subtype, the metabolic part and the device part are
                        // independent: each appears only when its flag is set, so both or neither
                        // may show.
                        if (SelectedToplinskiDobitak.ChkProracunMetabolickiBool) {
                            data[0] = "Vrsta metaboličkog proračuna";
                            data[1] = SelectedToplinskiDobitak.strTipMetabolicki;
                            data[2] = "";
                            dgvUnutarnjiDobici.Rows.Add(data);
                            if (SelectedToplinskiDobitak.TipMetabolicki == 1) {
                                data[0] = "Ploština po korisniku [m<sup>2</sup>/kor]";
                                data[1] = SelectedToplinskiDobitak.StrAk;
                                data[2] = "";
                                dgvUnutarnjiDobici.Rows.Add(data);
                            }
                            else if (SelectedToplinskiDobitak.TipMetabolicki == 2) {
                                data[0] = "Vrsta objekta (metabolički)";
                                data[1] = SelectedToplinskiDobitak.strUnutarnjiDobitakKategorija_m;
                                data[2] = "";
                                dgvUnutarnjiDobici.Rows.Add(data);
                            }
                        }
                        if (SelectedToplinskiDobitak.ChkProracunUredjajiBool) {
                            data[0] = "Vrsta objekta (uređaji)";
                            data[1] = SelectedToplinskiDobitak.strUnutarnjiDobitakKategorija_u;
                            data[2] = "";
                            dgvUnutarnjiDobici.Rows.Add(data);
                        }
                    }
                    // Both annex branches end with the φ int row.
                    data[0] = "φ int [W]";
                    data[1] = SelectedToplinskiDobitak.StrFi_int;
                    data[2] = "";
                    dgvUnutarnjiDobici.Rows.Add(data);
                    break;

                default:
                    break;
            }
            // The blank row separates the parameters from the monthly table. The header row that
            // follows is added as ordinary data, because the designer hides the column headers.
            dgvUnutarnjiDobici.Rows.Add(emptyRow);
            data[0] = "Mjesec";
            data[1] = "t [h]";
            data[2] = "Q<sub>int</sub> [kWh]";
            dgvUnutarnjiDobici.Rows.Add(data);
            // Relies on MjesecCollection and QIntMjesecni both holding at least twelve entries in
            // the same month order at indexes 0 to 11. N2 gives group separators and two decimals,
            // so in a culture with comma grouping and a dot decimal, 1234.5 becomes "1,234.50".
            for (int i = 0; i < 12; i++) {
                data[0] = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[i].Naziv;
                data[1] = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[i].BrojSati + "";
                data[2] = SelectedToplinskiDobitak.QIntMjesecni[i].ToString("N2");
                dgvUnutarnjiDobici.Rows.Add(data);
            }
            dgvUnutarnjiDobici.Rows.Add(emptyRow);
            data[0] = "Ukupni unutarnji dobici [kWh]";
            // The yearly hours come from DohvatiGodinu and the total from StrUnutarnjiDobici;
            // nothing is summed here from the monthly rows.
            data[1] = Proracuni.KlimatskiPodaci.MjesecCollection.Instance.DohvatiGodinu().BrojSati + "";
            data[2] = SelectedToplinskiDobitak.StrUnutarnjiDobici;
            dgvUnutarnjiDobici.Rows.Add(data);

            dgvUnutarnjiDobici.ClearSelection();

            // Runs only after all rows exist, so it sees every label that carries markup such as
            // m<sup>2</sup> or Q<sub>int</sub>.
            ControlTextEnricher.Instance.EnrichControlText(dgvUnutarnjiDobici, true);

            // With equal fill weights of 100, each column takes about a third of the width, which
            // replaces the designer's fixed Label width of 200. For the 746-pixel client area that
            // is roughly 248 pixels each, well above the 100 minimum.
            dgvUnutarnjiDobici.Columns[0].FillWeight = 100;
            dgvUnutarnjiDobici.Columns[0].MinimumWidth = 100;
            dgvUnutarnjiDobici.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvUnutarnjiDobici.Columns[1].FillWeight = 100;
            dgvUnutarnjiDobici.Columns[1].MinimumWidth = 100;
            dgvUnutarnjiDobici.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvUnutarnjiDobici.Columns[2].FillWeight = 100;
            dgvUnutarnjiDobici.Columns[2].MinimumWidth = 100;
            dgvUnutarnjiDobici.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Load only expands the property-grid category; the grid is filled by the FormSelected
        /// handler.
        /// </summary>
        private void FrmUnutarnjiDobici_Load(object sender, EventArgs e) =>
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("02. Unutarnji dobici", null);

        /// <summary>
        /// HandlePropertiesVisibility runs before the object is assigned to Properties. The
        /// category is then expanded and the grid is rebuilt from the same active-zone object.
        /// </summary>
        private void FrmUnutarnjiDobici_FormSelected(object sender, EventArgs e) {
            SelectedToplinskiDobitak.HandlePropertiesVisibility();
            this.Properties = SelectedToplinskiDobitak;

            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("02. Unutarnji dobici", null);

            PopuniDataGridView();
        }

        private void FrmUnutarnjiDobici_Resize(object sender, EventArgs e) {
            // This guard tests the type of the current form with is, while the other handlers
            // compare the instance with == this.
            if (SharedUI.CommonFormElementsAbstract.CurrentForm is FrmUnutarnjiDobici) {
                SetMaxWidth();
                ResizeComponents.ResizeDataGridView(dgvUnutarnjiDobici);
                dgvUnutarnjiDobici.ClearSelection();
            }
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e) {
            // Only the page on screen rebinds, as its sibling forms do.
            if (SharedUI.CommonFormElementsAbstract.CurrentForm == this) {
                FrmUnutarnjiDobici_FormSelected(sender, e);
            }
        }

        /// <summary>
        /// ProracunChanged is a static event on the collection, so every subscribed instance
        /// receives it. Only the current form refills its grid, and Properties is left as it was.
        /// </summary>
        private void ToplinskiDobitakCollection_ProracunChanged(object sender, EventArgs e) {
            if (SharedUI.CommonFormElementsAbstract.CurrentForm == this) {
                PopuniDataGridView();
            }
        }

    }
}
