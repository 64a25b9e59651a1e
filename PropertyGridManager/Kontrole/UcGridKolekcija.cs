/*
 * Shows one collapsible group of properties inside a property grid: a "+"/"-" button, a name
 * label, and a panel that gets one row per child property, or a nested group per child collection,
 * when it is expanded. Assigning Svojstvo hooks the bound KolekcijaSvojstava and its attributes.
 * Expanding raises _flowLayoutPanel_VisibleChanged, which rebuilds the rows through
 * LoadProperties; collapsing unsubscribes and disposes them. Row widths come from the width of
 * UcPropertyGrid.Instance and a value column pushed right by long labels. Nested groups write
 * DjecaSirina into the group two parents up and read it from there, so their rows share one width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;

namespace PropertyGridManager.Kontrole
{
    /// <summary>
    /// Klasa za prikaz kolekcija
    /// </summary>
    public partial class UcGridKolekcija : UserControl
    {
        #region Variables

        /// <summary>
        /// Objekt konteksta kolekcije
        /// </summary>
        object _objektKolekcije;
        /// <summary>
        /// Gumb koji pokazuje dialog za promjenu svojstava
        /// </summary>
        Button _button_dodatno;
        /// <summary>
        /// Svojstvo vezano uz ovu kontrolu
        /// </summary>
        private PropertyGridManager.Svojstva.KolekcijaSvojstava _kolekcijaSvojstava;
        /// <summary>
        /// TextBox za slucaj ako kolekcija ima istu vidljivost
        /// </summary>
        private System.Windows.Forms.TextBox _tekstKolekcije;
        /// <summary>
        /// Naziv svojstva
        /// </summary>
        private String _naziv;
        /// <summary>
        /// naziv koji uključuje ampersand duplikaciju
        /// </summary>
        private String _enrichedNaziv;
        /// <summary>
        /// Širina kontrola za vrijednost djece
        /// </summary>
        private int _djecaSirina;
        /// <summary>
        /// Sequence number passed to each row control's constructor. It starts at 1 and only
        /// prikaziSvojstvo increments it, once per simple row, so it keeps growing across reloads
        /// of the same group.
        /// </summary>
        private int brojac = 1;
        #endregion

        #region Constructor

        /// <summary>
        /// Kreiranje instance klase UcGridKolekcija
        /// </summary>
        public UcGridKolekcija()
        {
            // With this constructor ObjektKolekcije stays null and no events are hooked until
            // Svojstvo is assigned.
            InitializeComponent();
        }



        /// <summary>
        /// Kreiranje instance klase UcGridKolekcija pri čemu se postavlja kontekst kolekcije
        /// </summary>
        /// <param name="objektKolekcije">Objekt konteksta kolekcije</param>
        public UcGridKolekcija(Object objektKolekcije)
        {
            InitializeComponent();
            // Only the context object is stored here; the group is bound to a property later
            // through Svojstvo.
            ObjektKolekcije = objektKolekcije;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gumb za uključivanje/isključivanje vidljivosti sadržaja kolekcije
        /// </summary>
        public Button SwitchButton
        {
            get
            {
                return _switch_button;
            }
            set
            {
                _switch_button = value;
            }
        }



        /// <summary>
        /// Labela za prikaz imena
        /// </summary>
        public ImprovedLabel Labela
        {
            get
            {
                return _imeKolekcije;
            }
            set
            {
                _imeKolekcije = value;
            }
        }

        /// <summary>
        /// Naziv svojstva
        /// </summary>
        public String Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
                // Null becomes an empty string, so the enrich and measure calls below always get a
                // string.
                if (_naziv == null)
                    _naziv = "";
                // The label shows the text from the shared ControlTextEnricher, but its size is
                // measured from EnrichedNaziv two lines down, so the shown text and the measured
                // text can differ.
                Labela.Text = SharedUI.ControlTextEnricher.Instance.EnrichText(_naziv);
                // The EnrichedNaziv setter rebuilds its value from Naziv, so this must run after
                // _naziv is stored.
                EnrichedNaziv = _naziv;
                // The label gets its measured size here, and createTextBoxValue and
                // prikaziKolekciju read that width to work out the label overflow.
                Labela.Size = TextRenderer.MeasureText(EnrichedNaziv, Labela.Font);
            }
        }

        public String EnrichedNaziv
        {
            get
            {
                return _enrichedNaziv;
            }
            set
            {
                this._enrichedNaziv = value;
                if (_enrichedNaziv == null)
                    _enrichedNaziv = "";
                // The assigned value is replaced here by Naziv run through
                // enrichAndRemoveHtmlTags, so the stored text always follows Naziv.
                _enrichedNaziv = UcGridAbstractKontrola.enrichAndRemoveHtmlTags(Naziv);
            }
        }


        /// <summary>
        /// Gumb koji pokazuje dialog za promjenu svojstava 
        /// </summary>
        public Button ButtonDodatno
        {
            get
            {
                return _button_dodatno;
            }
            set
            {
                _button_dodatno = value;
            }
        }

        /// <summary>
        /// Panel u koji se smještaju objekti se klase UcGridAbstractKontrola ili UcGridKontrola
        /// </summary>
        public FlowLayoutPanel Panel
        {
            get
            {
                return _flowLayoutPanel;
            }
            set
            {
                _flowLayoutPanel = value;
            }
        }

        /// <summary>
        /// Objekt konteksta kolekcije
        /// </summary>
        public Object ObjektKolekcije
        {
            get
            {
                return _objektKolekcije;
            }
            set
            {
                _objektKolekcije = value;
            }
        }

        /// <summary>
        /// Svojstvo vezano uz kontrolu
        /// </summary>
        public PropertyGridManager.Svojstva.KolekcijaSvojstava Svojstvo
        {
            get
            {
                return _kolekcijaSvojstava;
            }
            set
            {
                // A null assignment is ignored, so the bound property cannot be cleared this way.
                // Each non-null assignment runs SubscribeEvents again, and the += there attaches
                // another copy of every handler.
                if (value != null)
                {
                    _kolekcijaSvojstava = value;
                    // SubscribeEvents dereferences Svojstvo, so the field must be set before this
                    // call.
                    this.SubscribeEvents();
                    // SetUpTooltip does nothing while Svojstvo is null, so it has to come after
                    // the field is set.
                    SetUpTooltip();
                }
            }
        }

        /// <summary>
        /// TextBox za slucaj ako kolekcija ima istu vidljivost
        /// </summary>
        public System.Windows.Forms.TextBox TekstKolekcije
        {
            get
            {
                return _tekstKolekcije;
            }
            set
            {
                _tekstKolekcije = value;
            }
        }

        /// <summary>
        /// Opis svojstva/kolekcije
        /// </summary>
        public ToolTip ToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                toolTip = value;
            }
        }


        public int DjecaSirina
        {
            get
            {
                return _djecaSirina;
            }
            set
            {
                _djecaSirina = value;
            }
        }


        #endregion

        #region Functions

        /// <summary>
        /// Pretpletiti se na sve eventove
        /// </summary>
        public void SubscribeEvents()
        {
            // Precondition: Svojstvo is not null. This also runs the bound property's own
            // SubscribeEvents. Clicks on the label and on the group's empty area go to the same
            // handler.
            Svojstvo.Collection_Browsable_Changed += new EventHandler(Svojstvo_Collection_Browsable_Changed);
            Svojstvo.SubscribeEvents();
            Svojstvo.Atributi.Browsable_Changed += new EventHandler(Atributi_Browsable_Changed);
            Labela.MouseClick += new MouseEventHandler(Labela_MouseClick);
            this.MouseClick += new MouseEventHandler(Labela_MouseClick);
        }

        /// <summary>
        /// Otpisati se od svih eventova
        /// </summary>
        public void UnSubscribeEvents()
        {
            // The null check lets an unbound group run this. The label and control click handlers
            // are removed in any case; removing with a new delegate works because delegates
            // compare by target and method.
            if (Svojstvo != null)
            {
                Svojstvo.Collection_Browsable_Changed -= new EventHandler(Svojstvo_Collection_Browsable_Changed);
                Svojstvo.Atributi.Browsable_Changed -= new EventHandler(Atributi_Browsable_Changed);
                Svojstvo.UnSubscribeEvents();
            }
            Labela.MouseClick -= new MouseEventHandler(Labela_MouseClick);
            this.MouseClick -= new MouseEventHandler(Labela_MouseClick);
        }

        /// <summary>
        /// Pretpretpletiti si se na promjenu imena
        /// </summary>
        public void SubscribeDisplayName()
        {
            if (Svojstvo != null)
            {
                // Hooked only while the group is expanded; _flowLayoutPanel_VisibleChanged adds it
                // on expand and removes it on collapse.
                Svojstvo.DisplayName_Changed += new EventHandler(Svojstvo_DisplayName_Changed);
            }
        }

        /// <summary>
        /// Otpisati se od promjena imena
        /// </summary>
        public void UnSubscribeDisplayName()
        {
            if (Svojstvo != null)
            {
                Svojstvo.DisplayName_Changed -= new EventHandler(Svojstvo_DisplayName_Changed);
            }
        }

        /// <summary>
        /// Stvara se TextBox ako sve vrijednosti svojstava imaju isti Browsable atribut
        /// </summary>
        /// <param name="value">Text u TextBox-u</param>
        /// <returns></returns>
        public bool createTextBoxValue(object value)
        {
            // A null value, or one whose ToString is empty, creates no box and returns false.
            // prikaziKolekciju uses the result to decide whether the label overflow narrows the
            // row.
            if (value != null && value.ToString() != "")
            {
                TekstKolekcije = new System.Windows.Forms.TextBox();
                TekstKolekcije.Text = value.ToString();
                // The box is added to this control rather than to Panel, so it sits on the header
                // row at Y 0, beside the label.
                this.Controls.Add(TekstKolekcije);
                int prekoracenje = 0;
                // The value column starts at X 145. A label reaching past it pushes the box right
                // and narrows it by the same amount. Example: a label ending at 184 gives prekoracenje
                // 39, so the box sits at X 186 and is 111 wide.
                if (Labela.Width + Labela.Location.X > 145)
                {
                    prekoracenje = Labela.Width + Labela.Location.X - 145;
                }
                TekstKolekcije.Location = new Point(147 + prekoracenje, 0);
                // Because MinimumSize equals the starting width, WinForms clamps later narrowing
                // by SetControlWidth or SetKolekcijaButtonDodatnoWidth so the box stays at least
                // this wide.
                TekstKolekcije.MinimumSize = new Size(150 - prekoracenje, 4);
                TekstKolekcije.Size = new Size(150 - prekoracenje, 20);
                // The box is disabled, so it only displays the value.
                TekstKolekcije.Enabled = false;
                // Runs again so the new box also gets the description tooltip.
                SetUpTooltip();
                return true;
            }
            return false; ;
        }

        /// <summary>
        /// Stvara se gumb za dodatno ako postoji editor u atributima
        /// </summary>
        public void StvoriGumbDodatno()
        {
            // Precondition: _kolekcijaSvojstava is set. The button is created only when the
            // property names a UI type editor.
            if (_kolekcijaSvojstava.UiTypeEditorName != null && _kolekcijaSvojstava.UiTypeEditorName != "")
            {
                this.ButtonDodatno = new System.Windows.Forms.Button();
                this.ButtonDodatno.Text = "...";
                this.ButtonDodatno.Size = new Size(26, 20);
                this.ButtonDodatno.MinimumSize = new Size(26, 20);
                this.ButtonDodatno.MaximumSize = new Size(26, 20);
                this.ButtonDodatno.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.ButtonDodatno.Visible = true;
                this.ButtonDodatno.TabStop = false;
                // The button is placed at the current right edge of this control, just past the
                // header, and AutoSize then grows the control to include it.
                this.ButtonDodatno.Location = new System.Drawing.Point(this.Size.Width, 0);
                this.Controls.Add(this.ButtonDodatno);
                // Clicks are handled by the bound property, not by this control.
                this.ButtonDodatno.Click += new EventHandler(_kolekcijaSvojstava.ButtonDodatno_Click);
                SetUpTooltip();
            }
        }


        /// <summary>
        /// Postavljanje naziva i tooltipa u PropertyGrid-u
        /// </summary>
        public void changeHelp()
        {
            if (Svojstvo != null)
            {
                String name = Svojstvo.getName(false);
                String desc = Svojstvo.getDescription(false);
                String[] strings = { name, desc };
                // The name and the description are published together as a two-element string
                // array, with null event args.
                BasicLibrary.Events.OnHelp_ChangedString(strings, null);
            }
        }

        /// <summary>
        /// Postavlja se tooltip
        /// </summary>
        protected void SetUpTooltip()
        {
            if (Svojstvo != null)
            {
                // RemoveAll clears every tip first, so repeated calls after the text box or the
                // button is added leave no stale entries.
                ToolTip.RemoveAll();
                ToolTip.SetToolTip(this, Svojstvo.Atributi.DescriptionAttribute);
                ToolTip.SetToolTip(Labela, Svojstvo.Atributi.DescriptionAttribute);
                ToolTip.SetToolTip(this.SwitchButton, Svojstvo.Atributi.DescriptionAttribute);
                if (this.TekstKolekcije != null)
                {
                    ToolTip.SetToolTip(this.TekstKolekcije, Svojstvo.Atributi.DescriptionAttribute);
                }
                if (this.ButtonDodatno != null)
                {
                    toolTip.SetToolTip(this.ButtonDodatno, Svojstvo.Atributi.DescriptionAttribute);
                }
            }
        }

        /// <summary>
        /// Rekurzivno se prikazuju property-ji
        /// </summary>
        public void LoadProperties()
        {
            // Clearing first keeps a repeated expand from doubling the rows or leaving handlers on
            // the old ones.
            UnSubscribeAndClearControls();
            LoadPropertiesIntoKolekcija();
        }

        public void LoadPropertiesIntoKolekcija()
        {
            if (_kolekcijaSvojstava != null)
            {
                // Layout is held off while the rows are added and resumed once at the end.
                this.SuspendLayout();
              
           
            
                Panel.Visible = true;
                prikaziSvojstva();    
                
                // Pending window messages are processed before layout resumes, so other event
                // handlers can run in the middle of a load.
                Application.DoEvents();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Metoda za prikaz svojstava
        /// </summary>
        private void prikaziSvojstva()
        {
            // A start X of -1 means the value column's position is not known yet. The first simple
            // row measures it, and the point it returns is reused for the following rows. The end
            // point is the whole grid's size.
            Point startPoint = new Point(-1, -1);
            Point endPoint = new Point(UcPropertyGrid.Instance.Width, UcPropertyGrid.Instance.Height);
            for (int i = 0; i < _kolekcijaSvojstava.ListaSvojstva.Count; i++)
            {
                Object itemUKolekciji = _kolekcijaSvojstava.ListaSvojstva[i];
                if (itemUKolekciji is PropertyGridManager.Svojstva.KolekcijaSvojstava)
                {
                    // A nested group's return value is discarded, so a start measured inside
                    // prikaziKolekciju does not carry over to later rows.
                    prikaziKolekciju(itemUKolekciji, this, startPoint, endPoint);
                }
                else
                {
                    startPoint = prikaziSvojstvo(itemUKolekciji, startPoint, endPoint);
                }
            }
        }

        /// <summary>
        /// Prikaz kolekcije
        /// </summary>
        /// <param name="itemUKolekciji">Svojstvo</param>
        /// <param name="kolekcijaPrikaz">Kolekcija u koju se sprema</param>
        /// <param name="startPoint">Početac pozicije kolone, -1 za default</param>
        /// <param name="endPoint">Kraj pozicije kolone, -1 za default</param>
        /// <returns>Vraca newPoint tj. kraj objekta/kolone</returns>
        private UcGridKolekcija prikaziKolekciju(object itemUKolekciji, UcGridKolekcija kolekcijaPrikaz, Point startPoint, Point endPoint)
        {
            // The nested group gets the child's Vrijednost as its context; the same value is
            // assigned to ObjektKolekcije again further down.
            UcGridKolekcija ucGridKolekcija2 = new UcGridKolekcija(((PropertyGridManager.Svojstva.KolekcijaSvojstava)itemUKolekciji).Vrijednost);
            ucGridKolekcija2.AutoSize = true;
            PropertyGridManager.Svojstva.KolekcijaSvojstava itemUKolekcijiPretvoren = (PropertyGridManager.Svojstva.KolekcijaSvojstava)itemUKolekciji;
            // Binding the property here subscribes its events and sets the tooltip before the name
            // is known.
            ucGridKolekcija2.Svojstvo = itemUKolekcijiPretvoren;
            //Set name (if available)
            if (itemUKolekcijiPretvoren.getName(true) != "" && !itemUKolekcijiPretvoren.IsCategory)
            {
                ucGridKolekcija2.Naziv = itemUKolekcijiPretvoren.getName(true);
            }
            else
            {
                ucGridKolekcija2.Naziv = itemUKolekcijiPretvoren.Naziv;
            }
            // The label width is measured again from the enriched, tag-free text, which replaces
            // the size set by the Naziv setter.
            String nazivToIspis = UcGridAbstractKontrola.enrichAndRemoveHtmlTags(ucGridKolekcija2.Naziv);
            Size nazivSize = TextRenderer.MeasureText(nazivToIspis, ucGridKolekcija2.Labela.Font);
            ucGridKolekcija2.Labela.Width = nazivSize.Width;

            

            // An explicit Browsable of false hides the group. Null or true defers to the children:
            // the group shows only if some child is browsable, and checkForBrowsableChildren
            // writes that result back to the group's attribute.
            if (itemUKolekcijiPretvoren.Atributi.Browsable != null && !((bool)itemUKolekcijiPretvoren.Atributi.Browsable))
            {
                ucGridKolekcija2.Visible = false;
            }
            else
            {
                checkForBrowsableChildren(ucGridKolekcija2);
            }

            //Set object from whitch to get collection
            ucGridKolekcija2.ObjektKolekcije = itemUKolekcijiPretvoren.Vrijednost;

            //Get values for textBox
            object valueKolekcije = itemUKolekcijiPretvoren.VrijednostKolekcije;

            //Postavljanje kolekcije u panel
            kolekcijaPrikaz.Panel.Controls.Add(ucGridKolekcija2);
            //provjera polozaja

            int prekoracenje = 0;
            Point newEndPoint = new Point(endPoint.X, endPoint.Y);
            if (ucGridKolekcija2.createTextBoxValue(valueKolekcije) || ucGridKolekcija2.ButtonDodatno != null)  //dodavanje textboxa za prikaz ako je moguce i ako je potrebno
            {
                // This is the same overflow rule createTextBoxValue uses. Example: a label at X 24
                // with width 160 ends at 184, so prekoracenje is 39 and the right edge moves 39 left.
                if (ucGridKolekcija2.Labela.Width + ucGridKolekcija2.Labela.Location.X > 145)
                {
                    prekoracenje = ucGridKolekcija2.Labela.Width + ucGridKolekcija2.Labela.Location.X - 145;
                    newEndPoint = new Point(newEndPoint.X - prekoracenje, newEndPoint.Y);
                }
            }
            // The button is created after the text box so it can be placed relative to it.
            ucGridKolekcija2.StvoriGumbDodatno(); //stvaranje buttona za dodatno


            // With a text box present, the box is widened to the column (at least to its minimum
            // size), and a button, if any, takes 30 px off the box and sits 4 px to its right.
            if (ucGridKolekcija2.TekstKolekcije != null)
            {
                if (startPoint.X == -1)
                {
                    // startPoint is a value-type copy, so a start measured here stays local to
                    // this call.
                    startPoint = GetPositionInPropertyGrid(ucGridKolekcija2.TekstKolekcije);
                } 
                SetControlWidth(ucGridKolekcija2.TekstKolekcije, startPoint, newEndPoint);
                if (ucGridKolekcija2.ButtonDodatno != null)
                {
                    SetKolekcijaButtonDodatnoWidth(ucGridKolekcija2);
                }
            }
            else if(ucGridKolekcija2.ButtonDodatno != null)
            {
                // With no text box, the button keeps its header position, moved right by the label
                // overflow measured above.
                int x = ucGridKolekcija2.ButtonDodatno.Location.X;
                int y = ucGridKolekcija2.ButtonDodatno.Location.Y;
                ucGridKolekcija2.ButtonDodatno.Location = new Point(x + prekoracenje, y);
            }

            return ucGridKolekcija2;
        }

        /// <summary>
        /// Izdvajanje svojstva
        /// </summary>
        /// <param name="itemUKolekciji">Svojstvo</param>
        /// <param name="startPoint">Početac pozicije kolone, -1 za default</param>
        /// <param name="endPoint">Kraj pozicije kolone, -1 za default</param>
        /// <returns>Vraca newPoint tj. kraj objekta/kolone</returns>
        private Point prikaziSvojstvo(Object itemUKolekciji, Point startPoint, Point endPoint)
        {
            // The cast requires every item that is not a KolekcijaSvojstava to be an
            // AbstractSvojstvo.
            PropertyGridManager.Svojstva.AbstractSvojstvo svojstvoItemUKolekciji = (PropertyGridManager.Svojstva.AbstractSvojstvo)itemUKolekciji;
            
            
            UcGridAbstractKontrola ucGridAbstractKontrola;
            // Choice of row type: offered values give a combo box, even for a DateTime; otherwise
            // a DateTime gives a date picker, and every other type gives a text box.
            if (svojstvoItemUKolekciji.PonudjeneVrijednosti != null)
            {
                ucGridAbstractKontrola = new UcGridComboBox(svojstvoItemUKolekciji,brojac);
            }
            else if (svojstvoItemUKolekciji.TipObjekta == typeof(DateTime))
            {
                ucGridAbstractKontrola = new UcGridDateTime(svojstvoItemUKolekciji, brojac);
            }
            else
            {
                ucGridAbstractKontrola = new UcGridTextBox(svojstvoItemUKolekciji, brojac);
            }

            // A non-browsable row is hidden, and combo and text rows also leave the tab order; a
            // date row is only hidden.
            if (svojstvoItemUKolekciji.Atributi.Browsable != null && !((bool)svojstvoItemUKolekciji.Atributi.Browsable))
            {
                if (ucGridAbstractKontrola is UcGridComboBox)
                {
                    ((UcGridComboBox)ucGridAbstractKontrola).ComboBoxPodaci.TabStop = false;
                }
                if (ucGridAbstractKontrola is UcGridTextBox)
                {
                    ((UcGridTextBox)ucGridAbstractKontrola).TextBoxPodaci.TabStop = false;
                }
                ucGridAbstractKontrola.Visible = false;
            }
            ucGridAbstractKontrola.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            //postavljanje mjesta ctrl
            if (startPoint.X == -1) //provjera ako je prazno
            {
                // This runs before the row is added to Panel, so the walk up the parents ends at
                // the row itself and the point is relative to the row.
                startPoint = GetPositionInPropertyGrid(ucGridAbstractKontrola.KontrolaZaVrijednost);
            }

            // Example: a grid 400 wide and a start X of 150 give a value control 215 wide.
            SetControlWidth(ucGridAbstractKontrola.KontrolaZaVrijednost, startPoint, endPoint);
            if (ucGridAbstractKontrola.ButtonDodatno != null)
            {
                SetButtonDodatnoWidth(ucGridAbstractKontrola);
            }
            // Rows of a group that sits directly in UcPropertyGrid are indented 15 px on the left.
            if(this.Parent != null && this.Parent is UcPropertyGrid)
            {
                ucGridAbstractKontrola.Padding = new Padding(15, 0, 0, 0);
            }
            Panel.Controls.Add(ucGridAbstractKontrola);

            // A width that a sibling nested group stored in the grandparent group overrides the
            // computed width, so rows in sibling groups line up. Example: DjecaSirina 200 and a 26
            // px button give a value control 172 wide, with the button 174 px right of the
            // control's X.
            if (this.Parent.Parent is UcGridKolekcija)
            {
                UcGridKolekcija parent = (this.Parent.Parent as UcGridKolekcija);
                if (parent.DjecaSirina != 0)
                {
                    
                    if (ucGridAbstractKontrola.ButtonDodatno == null)
                    {
                        
                        ucGridAbstractKontrola.KontrolaZaVrijednost.Width = parent.DjecaSirina;
                    }
                    else
                    {
                        ucGridAbstractKontrola.KontrolaZaVrijednost.Width = parent.DjecaSirina - ucGridAbstractKontrola.ButtonDodatno.Width - 2;
                        Point kontrolaLocation = ucGridAbstractKontrola.KontrolaZaVrijednost.Location;
                        Point buttonLocation = new Point(kontrolaLocation.X + ucGridAbstractKontrola.KontrolaZaVrijednost.Width + 2, ucGridAbstractKontrola.ButtonDodatno.Location.Y);
                        ucGridAbstractKontrola.ButtonDodatno.Location = buttonLocation;
                    }
                }
            }
            // Called once the row is in the panel and sized.
            ucGridAbstractKontrola.ProvjeriReadOnly();
            brojac++;
            // The start point, possibly just measured, is returned so prikaziSvojstva reuses it
            // for the following rows.
            return startPoint;
        }

        private void SetControlWidth(Control ctrl, Point startPoint, Point endPoint)
        {
            // 35 px are kept free on the right. Example: end X 400 and start X 150 give a width of
            // 215.
            ctrl.Width = endPoint.X - startPoint.X - 35;
        }

        private Point GetPositionInPropertyGrid(Control ctrl)
        {
            // Adds each parent's location until UcPropertyGrid or the top of the chain is reached;
            // the grid's own location is not added, so the result is relative to the grid.
            Point point = ctrl.Location;
            Control parentCtrl = ctrl.Parent;
            while (!(parentCtrl is UcPropertyGrid) && parentCtrl != null)
            {
                Point parentPoint = parentCtrl.Location;
                point.Offset(parentPoint.X, parentCtrl.Location.Y);
                parentCtrl = parentCtrl.Parent;
            }
            return point;
        }

        private void SetButtonDodatnoWidth(UcGridAbstractKontrola abstractKontrola)
        {
            // Example: a 215 px value control becomes 185, the button sits 4 px past its right
            // edge, and the row's width ends at the button's right edge.
            abstractKontrola.KontrolaZaVrijednost.Width -= 30;
            abstractKontrola.ButtonDodatno.Location = new Point(abstractKontrola.KontrolaZaVrijednost.Location.X + abstractKontrola.KontrolaZaVrijednost.Width + 4, 0);
            abstractKontrola.Width = abstractKontrola.ButtonDodatno.Location.X + abstractKontrola.ButtonDodatno.Width - abstractKontrola.Location.X;
        }

        private void SetKolekcijaButtonDodatnoWidth(UcGridKolekcija kolekcija)
        {
            kolekcija.TekstKolekcije.Width -= 30;
            kolekcija.ButtonDodatno.Location = new Point(kolekcija.TekstKolekcije.Location.X + kolekcija.TekstKolekcije.Width + 4, 0);
            // 5 px are added as a margin. A MaximumSize height of 0 leaves the height unlimited
            // but caps the width. Turning AutoSize off lets the width take effect before AutoSize
            // is turned back on.
            int width = kolekcija.ButtonDodatno.Location.X + kolekcija.ButtonDodatno.Width - kolekcija.Location.X + 5;
            kolekcija.MaximumSize = new Size(width, 0);
            kolekcija.AutoSize = false;
            kolekcija.Width = width;
            kolekcija.AutoSize = true;
        }

        /// <summary>
        /// Ubiti sve kontrole u paneli
        /// </summary>
        public void UnSubscribeAndClearControls()
        {
            // Nested groups are cleared recursively before Clear, so no row keeps handlers on its
            // property. The removed controls are disposed after Clear.
            for (int i = 0; i < Panel.Controls.Count; i++)
            {
                Control kontrolaUPanelu = Panel.Controls[i];
                if (kontrolaUPanelu is UcGridAbstractKontrola)
                {
                    ((UcGridAbstractKontrola)kontrolaUPanelu).UnSubscribeEvents();
                } 
                else if (kontrolaUPanelu is UcGridKolekcija)
                {
                    ((UcGridKolekcija)kontrolaUPanelu).UnSubscribeAndClearControls();
                    ((UcGridKolekcija)kontrolaUPanelu).UnSubscribeDisplayName();
                    ((UcGridKolekcija)kontrolaUPanelu).UnSubscribeEvents();
                }
                
            }
            
            // The controls are copied out first because Clear empties the collection, and
            // disposing a child still in the panel would also remove it from the collection being
            // walked.
            Control[] uklonjeneKontrole = new Control[Panel.Controls.Count];
            Panel.Controls.CopyTo(uklonjeneKontrole, 0);
            Panel.Controls.Clear();
            foreach (Control uklonjena in uklonjeneKontrole)
            {
                uklonjena.Dispose();
            }
            
        }

        private void checkForBrowsableChildren(UcGridKolekcija kolekcijaPrikaz)
        {
            // Every list entry is cast to AbstractSvojstvo. A null or true Browsable counts as
            // visible, and an empty list hides the group.
            PropertyGridManager.Svojstva.KolekcijaSvojstava svojstvoItemUKolekciji = kolekcijaPrikaz.Svojstvo;
            bool anyChildVisible = false;
            foreach (PropertyGridManager.Svojstva.AbstractSvojstvo svojstvo in svojstvoItemUKolekciji.ListaSvojstva)
            {
                if (svojstvo.Atributi.Browsable == null || ((bool)svojstvo.Atributi.Browsable))
                {
                    anyChildVisible = true;
                }
            }
            if (anyChildVisible)
            {
                kolekcijaPrikaz.Visible = true;
                // The result is stored in the group's own attribute, so a later expand sees the
                // group as browsable or not without rechecking its children.
                kolekcijaPrikaz.Svojstvo.Atributi.Browsable = true;
            }
            else
            {
                kolekcijaPrikaz.Visible = false;
                kolekcijaPrikaz.Svojstvo.Atributi.Browsable = false;
            }
        }

        /// <summary>
        /// Dohvat glavnog container flowLayoutPanel-a u kojem se nalaze svi UCGridAbstractKontrola elementi
        /// </summary>
        /// <returns></returns>
        private FlowLayoutPanel GetMainPanel()
        {
            // Precondition: this control sits somewhere inside a UcPropertyGrid. The panel
            // returned belongs to the grid's top-level group, UcKolekcijaPrikaz.
            Object parent = this.Parent;
            while (!(parent is UcPropertyGrid))
            {
                parent = ((Control)parent).Parent;
            }
            return ((UcPropertyGrid)parent).UcKolekcijaPrikaz.Panel;
        }

        /// <summary>
        /// Returns true for a group placed directly in the grid, or when no sibling group in the
        /// same panel shows "-" (expanded). It returns false as soon as one expanded sibling is
        /// found, and it expects the parent to be a FlowLayoutPanel.
        /// </summary>
        private bool ProvjeriPrviZadnji()
        {
            bool retVal = false;
            if (!(this.Parent is UcPropertyGrid))
            {
                
                FlowLayoutPanel parentPanel = this.Parent as FlowLayoutPanel;
                foreach (Control itemUcGrid in parentPanel.Controls)
                {
                    if (itemUcGrid != this && itemUcGrid is UcGridKolekcija)
                    {
                        UcGridKolekcija drugaKolekcija = itemUcGrid as UcGridKolekcija;

                        if (drugaKolekcija.SwitchButton.Text == "-")
                        {
                            return retVal;
                        }
                    }
                }
            }
            return true;
        }

        public void PostaviParentDjecaSirina()
        {
            // Applies only to a nested group with rows. The value width of the first simple row is
            // stored in the grandparent group, and prikaziSvojstvo in sibling groups reads it from
            // there.
            if (Panel.Controls.Count > 0 && ! (this.Parent is UcPropertyGrid) && this.Parent.Parent is UcGridKolekcija)
            {
                UcGridKolekcija parent = (this.Parent.Parent as UcGridKolekcija);
 
                foreach (Control ctrl in Panel.Controls)
                {
                    if (ctrl is UcGridAbstractKontrola)
                    {
                        parent.DjecaSirina = ((UcGridAbstractKontrola)ctrl).KontrolaZaVrijednost.Width;
                        break;
                    }
                }
            }

        }

        #endregion

        #region Events

        /// <summary>
        /// Pritisak button-a, event se vraca parentu
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e"></param>
        private void switch_button_Click(object sender, EventArgs e)
        {
            // Layout of the whole grid's panel is suspended for the toggle and resumed before
            // scrolling.
            FlowLayoutPanel mainP = GetMainPanel();
            mainP.SuspendLayout();
            // Collapsing clears the rows, so a collapsed group normally has an empty panel and
            // takes the else branch, which expands it.
            if(Panel.Controls.Count>0)
            {
                if (Panel.Visible == false)
                {
                    Panel.Visible = true;
                }
                else
                {
                    Panel.Visible = false;
                }
            }
            else
            {
                Panel.Visible = true;
            }
            // Controls are adjusted and the shared width is recorded only when no sibling group is
            // expanded.
            bool isSamo = ProvjeriPrviZadnji();
            if (isSamo)
            {
                BasicLibrary.Events.OnPropertyGrid_AdjustControls(this,null);
                PostaviParentDjecaSirina();
            }
            mainP.ResumeLayout();
            if (Panel.Controls.Count > 0)
            {
                // Scrolls the grid to the last row so the expanded content is in view; an empty
                // group scrolls to its button.
                mainP.ScrollControlIntoView(Panel.Controls[Panel.Controls.Count - 1]);
            }
            else
            {
                mainP.ScrollControlIntoView(_switch_button);
            }
        }

        /// <summary>
        /// Dogada se kada se promjeni vidljivost panela
        /// </summary>
        /// <param name="sender">Objekt koji je posla događaj</param>
        /// <param name="e"></param>
        private void _flowLayoutPanel_VisibleChanged(object sender, EventArgs e)
        {
            // A group being taken out of its parent (Mono raises VisibleChanged then, .NET does
            // not) builds no rows; it is collapsed and cleared like a hidden one.
            if (Panel.Visible && this.Parent != null)
            {
                // Rows are built only for a bound group whose panel is shown while it still has a
                // parent.
                if (_kolekcijaSvojstava != null)
                {
                    // ProvjeriPrviZadnji reads this "-" text on sibling groups to tell which ones
                    // are expanded.
                    SwitchButton.Text = "-";
                    LoadProperties();
                    SubscribeDisplayName();

                }
            }
            else
            {
                SwitchButton.Text = "+";
                UnSubscribeDisplayName();
                UnSubscribeAndClearControls();
            }
            // Runs on both expand and collapse, so the help text always shows this group.
            changeHelp();
        }

        /// <summary>
        /// Koristi se kada se dogodi promjena kod Browsable atributa kolekcije
        /// </summary>
        /// <param name="sender">Objekt koji je posla događaj</param>
        /// <param name="e"></param>
        private void Svojstvo_Collection_Browsable_Changed(object sender, EventArgs e)
        {
            // The sender must be an Atributi instance. Null or true shows the group. False
            // rechecks the children for a category, which may show it again, hides a group inside
            // a category, and otherwise leaves visibility unchanged.
            if (sender != null && sender is Atributi)
            {
                Atributi atributi = sender as Atributi;
                if (atributi.Browsable == null || (bool)atributi.Browsable == true)
                {
                    this.Visible = true;
                }
                else
                {
                    if (this.Svojstvo.IsCategory)
                    {
                        checkForBrowsableChildren(this);
                    }
                    else if (this.Svojstvo.IsInCategory)
                    {
                        this.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Koristi se kada se dogodi promjena kod Browsable atributa svojstva kolekcije
        /// </summary>
        /// <param name="sender">Objekt koji je posla događaj</param>
        /// <param name="e"></param>
        protected void Atributi_Browsable_Changed(object sender, EventArgs e)
        {
            // Visibility follows this group's own attribute directly, without the category rules
            // of the collection handler above.
            if (this.Svojstvo.Atributi.Browsable != null && !((bool)this.Svojstvo.Atributi.Browsable))
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// Koristi se kada se dogodi promjena kod DisplayName atributa svojstva kolekcije
        /// </summary>
        /// <param name="sender">Objekt koji je posla događaj</param>
        /// <param name="e"></param>
        private void Svojstvo_DisplayName_Changed(object sender, EventArgs e)
        {
            // Assigning Naziv again relabels and resizes the label from the property's current
            // name.
            this.Naziv = this.Svojstvo.Naziv;
        }

        /// <summary>
        /// Postavlja se Description labela kada se pritisne Labela
        /// </summary>
        /// <param name="sender">Labela</param>
        /// <param name="e"></param>
        private void Labela_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on the label and on the group's empty area both publish the help text.
            changeHelp();
        }
        #endregion
    }
}
