/*
 * Draws the layers of a building element as adjacent boxes into a bitmap shown in pbGraficki, and
 * lets the user pick or move a layer. The boxes run either in a row with thickness left to right
 * or as a vertical stack, and are drawn flat or with a pseudo-3D top and side face. CreateBitmap
 * scales every layer thickness into pixels, builds one SlojKocke of corner points per layer into
 * Slojevi in drawing order and fills its faces; CrtajOznake then adds dimension arrows, thickness
 * text and numbered label boxes, whose rectangles go into RectList. A mouse press goes through
 * IndeksSloja, which tests the point against the face edges saved in Slojevi and against RectList,
 * so hit testing only matches the picture after a drawing pass with the current size and data.
 * Every redraw goes through postavi_crtajSlojeve, and selection or move changes raise
 * GradjevniDIoGrafickiSelect with null event arguments.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Proracuni.GradjevniDijelovi;
using System.Drawing;
using System.Drawing.Drawing2D;
using Basics;

namespace GradjevniDijelovi
{
    /// <summary>
    /// Predstavlja grafički prikaz slojeva građevnih dijelova
    /// </summary>
    public class comGradjevniDio:UserControl
    {
        #region Atributi.

        /// <summary>
        /// Razmjer visine bloka crteža - dubina.
        /// </summary>
        private const float OmjerPrednjeGornje = 0.1f;

        /// <summary>
        /// Veličina margine prikaza.
        /// </summary>
        private const int Margina = 10;

        /// <summary>
        /// Visina posebna za ispis.
        /// </summary>
        private const int PovecajZa = 15;

        /// <summary>
        /// Visina kvadratića u kom se upisuje redni broj sloja.
        /// </summary>
        private const int VisinaKvadratica = 12;

        /// <summary>
        /// Debljina crtanja kvadratića s ispisom debljine sloja
        /// </summary>
        private const int DebljinaKvadratica = 40;

        /// <summary>
        /// Duzina linija unutar kojih se upisuje oznaka(redni broj)
        /// </summary>
        private const int DuzinaLinije = 15;

        /// <summary>
        /// Visina prostora u kom se ispisuje debljina sloja
        /// </summary>
        private const int UdaljenostOznakeDebljine = 40;

        /// <summary>
        /// Građevni dio.
        /// </summary>
        private GradjevniDio _gradjevniDio;

        /// <summary>
        /// Označeni sloj.
        /// </summary>
        private Sloj _oznaceniSloj;

        /// <summary>
        /// Visina prikazane kocke.
        /// </summary>
        private int _visinaKocke;

        /// <summary>
        /// Visina dijela kocke koji se vidi u prvom planu crteža.
        /// </summary>
        private int _visinaGore;

        /// <summary>
        /// Razmjer širine i visine crteža u nagnutom prikazu - za shvatanje 3D efekta.
        /// </summary>
        private int _kosina;

        /// <summary>
        /// Visina gornje stranice od prednje stranice.
        /// </summary>
        private float _kosina2;

        /// <summary>
        /// Ukupna visina prednje strane svih slojeva.
        /// </summary>
        private int _frmVisina;

        /// <summary>
        /// Ukupna debljina.
        /// </summary>
        private int _frmDebljina;

        /// <summary>
        /// Array slojeva.
        /// </summary>
        private List<SlojKocke> _slojevi;

        /// <summary>
        /// Startna x vrijednost crtanja svih slojeva.
        /// </summary>
        private int _startX;

        /// <summary>
        /// Startna y vrijednost crtanja sloja.
        /// </summary>
        private int _startY;

        /// <summary>
        /// Stari razmjer visine prednje strane.
        /// </summary>
        private int _orgVisinaKocke;

        /// <summary>
        /// Stari razmjer visine gornje strane.
        /// </summary>
        private int _orgVisinaGore;

        /// <summary>
        /// Nagib kocke.
        /// </summary>
        private int _orgKosina;

        /// <summary>
        /// Predstavlja pravougaonike kvadratića u koje su napisani rednih brojevi slojeva.
        /// </summary>
        private List<Rectangle> _rectList;

        /// <summary>
        /// Govori da li je grafički prikaz u okomitom prikazu.
        /// </summary>
        private bool _okomito;

        #endregion

        #region Konstruktor.

        /// <summary>
        /// Konstruktor
        /// </summary>
        public comGradjevniDio()
        {
            // InitializeComponent must run first: it creates chk3d and pbGraficki, which the next
            // lines and every drawing method use, and wires the click, resize and mouse handlers.
            InitializeComponent();
            this.Width = 340;
            this.Height = 220;
            // If the stored 3D setting differs from the checkbox default, this raises
            // chk3d_CheckedChanged, which writes the same value back and redraws; with no building
            // element assigned yet, CreateBitmap returns null and the picture stays empty.
            chk3d.Checked = Settings.Instance.GrafickiPrikazGradjevnogDijela_3D;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Građevni dio.
        /// </summary>
        public GradjevniDio GradjevniDio
        {
            // Setting this alone does not redraw; OsvjeziGrafickiPrikaz assigns it together with
            // the selected layer and then draws.
            get { return _gradjevniDio; }
            set { _gradjevniDio = value; }
        }

        /// <summary>
        /// Označeni sloj.
        /// </summary>
        public Sloj OznaceniSloj
        {
            // Compared by reference against each layer while drawing, so only that exact Sloj
            // instance is shown raised; null switches CrtajOznake to whole-element annotations and
            // leaves RectList empty.
            get { return _oznaceniSloj; }
            set { _oznaceniSloj = value; }
        }

        /// <summary>
        /// Visina prikazane kocke.
        /// </summary>
        public int VisinaKocke
        {
            // Recomputed on every CreateBitmap pass from the picture box size, so a value set from
            // outside is replaced at the next redraw; it is the pixel height of the front face in
            // the row layout and the pixel width of the front face in the vertical layout.
            get { return _visinaKocke; }
            set { _visinaKocke = value; }
        }

        /// <summary>
        /// Visina dijela kocke koji se vidi u prvom planu crteža.
        /// </summary>
        public int VisinaGore
        {
            // Pixel height of the top face; CreateBitmap sets it to 0 whenever chk3d is off, which
            // collapses t5 and t6 onto t2 and t1.
            get { return _visinaGore; }
            set { _visinaGore = value; }
        }

        /// <summary>
        /// Razmjer širine i visine crteža u nagnutom prikazu - za shvatanje 3D efekta.
        /// </summary>
        public int Kosina
        {
            // Horizontal pixel shift of the back edge relative to the front: 30 in the 3D row
            // layout, VisinaKocke in the 3D vertical layout and 0 when flat; overwritten on each
            // draw.
            get { return _kosina; }
            set { _kosina = value; }
        }

        /// <summary>
        /// Visina gornje stranice od prednje stranice.
        /// </summary>
        public float Kosina2
        {
            // Slope factor, pixels of vertical drop per pixel along the front edge: 0.1 in the 3D
            // row layout, 0.2 in the 3D vertical layout and 0 when flat.
            get { return _kosina2; }
            set { _kosina2 = value; }
        }

        /// <summary>
        /// Ukupna visina prednje strane svih slojeva.
        /// </summary>
        public int FrmVisina
        {
            // Written only by the vertical layout, as picture height minus both margins and the
            // top-face height.
            get { return _frmVisina; }
            set { _frmVisina = value; }
        }

        /// <summary>
        /// Ukupna debljina.
        /// </summary>
        public int FrmDebljina
        {
            get { return _frmDebljina; }
            set { _frmDebljina = value; }
        }

        /// <summary>
        /// Array slojeva.
        /// </summary>
        public List<SlojKocke> Slojevi
        {
            // Created lazily and cleared at the start of each CreateBitmap pass; entries are in
            // drawing order, which under vertical TopDown is the reverse of GradjevniDio.Slojevi,
            // so entry i then belongs to layer Count - 1 - i.
            get
            {
                if (_slojevi == null)
                {
                    _slojevi = new List<SlojKocke>();
                }
                return _slojevi;
            }
            set { _slojevi = value; }
        }

        /// <summary>
        /// Startna x vrijednost crtanja svih slojeva.
        /// </summary>
        private int StartX
        {
            get { return _startX; }
            set { _startX = value; }
        }

        /// <summary>
        /// Startna y vrijednost prednje strane slojeva.
        /// </summary>
        private int StartY
        {
            get { return _startY; }
            set { _startY = value; }
        }

        /// <summary>
        /// Stari razmjer visine prednje strane.
        /// </summary>
        private int OrgVisinaKocke
        {
            get { return _orgVisinaKocke; }
            set { _orgVisinaKocke = value; }
        }

        /// <summary>
        /// Stari razmjer visine gornje strane.
        /// </summary>
        private int OrgVisinaGore
        {
            get { return _orgVisinaGore; }
            set { _orgVisinaGore = value; }
        }

        /// <summary>
        /// Nagib kocke.
        /// </summary>
        private int OrgKosina
        {
            get { return _orgKosina; }
            set { _orgKosina = value; }
        }

        /// <summary>
        /// Predstavlja pravougaonike kvadratića u koje su napisani rednih brojevi slojeva.
        /// </summary>
        private List<Rectangle> RectList
        {
            // Created lazily and cleared by each CrtajOznake pass; it only receives entries while
            // a layer is selected, one per SlojKocke and in the same order, which is why
            // IndeksSloja can index it by position in Slojevi.
            get
            {
                if (_rectList == null)
                {
                    _rectList = new List<Rectangle>();
                }
                return _rectList;
            }
            set { _rectList = value; }
        }

        /// <summary>
        /// Govori da li je grafički prikaz u okomitom prikazu.
        /// </summary>
        public bool Okomito
        {
            // Overwritten by CreateBitmap from the element type's SmjerPrikaza when that is 1, 2
            // or 3; any other value keeps the previous setting, which starts as false.
            get
            {
                return _okomito;

            }
            set
            {
                _okomito = value;
            }
        }

        /// <summary>
        /// Slojevi se od dole prema gore crtaju
        /// </summary>
        private bool _topDown = true;

        /// <summary>
        /// Slojevi se od dole prema gore crtaju
        /// </summary>
        public bool TopDown
        {
            // Only matters in the vertical layout: when true, the list is drawn starting from its
            // last layer at the bottom, so the first layer ends up on top and reading the stack
            // top to bottom follows list order.
            get
            {
                return _topDown;

            }
            set
            {
                _topDown = value;
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Na klik na grafički prikaz.
        /// </summary>
        public event GradjevniDioGrafickiSelectHandler GradjevniDIoGrafickiSelect;

        /// <summary>
        /// Handlers receive null as the EventArgs argument, so they must not dereference it.
        /// </summary>
        public delegate void GradjevniDioGrafickiSelectHandler(object sender, EventArgs e);

        /// <summary>
        /// Na pomjeranje sloja (up-down).
        /// </summary>
        public event SlojMovedHandler SlojMoved;

        public delegate void SlojMovedHandler(object sender, EventArgs e);

        /// <summary>
        /// Poziva se kada se klikne na grafički prikaz sloja.
        /// </summary>
        void OnGradjevniDioGrafickiSelect()
        {
            // The null check skips raising the event when nothing is subscribed.
            if (GradjevniDIoGrafickiSelect!= null)
            {
                GradjevniDIoGrafickiSelect(this, null);
            }
        }

        /// <summary>
        /// Poziva se kada se klikne na up-down, pomjerajući jedan sloj.
        /// </summary>
        void onSlojMoved()
        {
            // Same raising pattern as OnGradjevniDioGrafickiSelect, also passing null EventArgs.
            if (SlojMoved != null)
            {
                SlojMoved(this, null);
            }
        }

        #endregion

        #region Metode

        /// <summary>
        /// Postavljanje pocetnih vrijednosti
        /// </summary>
        private void PostaviPocetnePostavke()
        {
        }

        /// <summary>
        /// Odredjuje sumu debljina svih slojeva.
        /// </summary>
        /// <returns>Float sumu</returns>
        private float SumaSlojeva()
        {
            // Adds up the raw Debljina of every layer; for example 0.02 + 0.15 + 0.05 gives 0.22.
            // The result is 0 when no element is assigned or it has no layers, and it serves both
            // as the pixel-scale denominator in CreateBitmap and as the total printed by
            // CrtajOznake.
            float sd = 0;
            if (GradjevniDio != null)
            {
                foreach (Sloj s in GradjevniDio.Slojevi)
                {
                    sd += s.Debljina;
                }
            }
            return sd;
        }

        /// <summary>
        /// Konstruiše i vraća bitmapu. Također puni i pomocne liste Slojevi i RectList.
        /// </summary>
        /// <returns>Bitmapa</returns>
        public Bitmap CreateBitmap()
        {
            // Without an element, without layers or without a positive picture height nothing is
            // drawn and null is returned; the Bitmap constructor below would throw for a zero
            // height.
            if (GradjevniDio != null && GradjevniDio.Slojevi.Count > 0 && pbGraficki.Height > 0)
            {
                // Slojevi is rebuilt from scratch so it always matches the bitmap about to be
                // drawn.
                Slojevi.Clear();

                #region Postavljanja vrijednosti za okomit prikaz ili kosi.

                // 1 selects the horizontal row, 2 the vertical stack with the first layer on top,
                // and 3 the vertical stack with the first layer at the bottom; other values keep
                // the current layout flags.
                switch (GradjevniDio.VrstaGradjevnogDijela.SmjerPrikaza)
                {
                    case 1:
                        Okomito = false;
                        break;
                    case 2:
                        Okomito = true;
                        TopDown = true;
                        break;
                    case 3:
                       Okomito = true;
                       TopDown = false;
                        break;

                    default:
                        break;
                }

                #endregion
                // The bitmap matches the picture box, so all pixel geometry below derives from
                // pbGraficki.Width and Height.
                Bitmap bmp = new Bitmap(pbGraficki.Width, pbGraficki.Height);
                // Total thickness in the element's own units; dividing the available pixels by it
                // below gives pixels per unit.
                float frmDebljina = SumaSlojeva();
                int i = 0;
                float omjer = 0;
                int x = 0;
                int y = 0;
                int frmH = 0;
                int frmW = 0;

                #region Odredjivanje Stranica Kocke.

                // nagnuti prikaz.
                if (!Okomito)
                {

                    // The flat view removes the back shift and slope entirely; 3D uses a 30 px
                    // back shift and a 0.1 slope.
                    if (!chk3d.Checked)
                    {
                        Kosina = 0;
                        Kosina2 = 0;
                    }
                    else
                    {
                        Kosina = 30;
                        Kosina2 = OmjerPrednjeGornje;
                    }
                    // Pixel length available for the whole row; with the designer width 340 in 3D
                    // this is 340 - 20 - 30 - 15 = 275, and 305 when flat.
                    frmW = pbGraficki.Width - 2 * Margina - Kosina - 15;
                    // Height left for the box after the margins, the label box and its leader
                    // line, the slope of the whole front edge and the 40 px strip for thickness
                    // arrows at the bottom; for height 191 in 3D this is 191 - 20 - 12 - 15 - 15 -
                    // (int)(305 * 0.1) - 40 = 59.
                    frmH = pbGraficki.Height - 2 * Margina - VisinaKvadratica - DuzinaLinije - 15 - (int)((frmW + Kosina) * Kosina2) - UdaljenostOznakeDebljine;
                    // Splits that height 1 : 0.1 between front face and top face: 59 / 1.1 gives
                    // 53, and the top face gets the remaining 6 px.
                    VisinaKocke = (int)(frmH / (1 + OmjerPrednjeGornje));
                    VisinaGore = frmH - VisinaKocke;
                    if (!chk3d.Checked) VisinaGore = 0;
                    // In the row layout x holds the screen Y and y the screen X, as the Point
                    // constructors below show; in the example the first layer's top edge starts 10
                    // + 6 + 12 + 15 + 15 = 58 px down, leaving room for the top face, label box
                    // and leader line.
                    x = Margina + VisinaGore + VisinaKvadratica + DuzinaLinije + 15;
                    y = Margina;
                    // Pixels per thickness unit; 275 / 0.22 gives 1250, so a 0.15 layer becomes
                    // 188 px wide.
                    omjer = (frmW / frmDebljina);
                }
                else
                {
                    // Width of the front face in the vertical layout after the margins and the
                    // left-hand dimension column: 340 - 20 - 40 - 15 - 40 - 15 - 15 = 195.
                    frmW = pbGraficki.Width - 2 * Margina - 40 - 15 - 40 - 15 - 15;
                    VisinaKocke = frmW / 2;
                    // The flat view uses the whole width for the front face; 3D uses half of it
                    // (97), shifts the back edge by that same half, and adds a 30 px top face and
                    // a 0.2 slope.
                    if (!chk3d.Checked)
                    {

                        VisinaKocke = frmW;
                        Kosina = 0;
                        Kosina2 = 0;
                        VisinaGore = 0;
                        // Flat stack height for the designer size: 191 - 20 - 0 - 20 = 151 px.
                        frmH = pbGraficki.Height - 2 * Margina - 2 * VisinaGore - 2 * Margina;
                    }
                    else
                    {
                        VisinaKocke = frmW / 2;
                        Kosina = VisinaKocke;
                        Kosina2 = 0.2f;
                        VisinaGore = 30;
                        // 3D stack height for the designer size: 191 - 20 - 60 = 111 px.
                        frmH = pbGraficki.Height - 2 * Margina - 2 * VisinaGore;
                    }
                    // In the vertical layout x is the screen Y of the current layer's bottom-left
                    // corner, placed low enough for the sloped bottom edge to stay inside: 191 -
                    // 10 - (int)(97 * 0.2) = 162 in 3D. y is its screen X, fixed at 50 to leave
                    // room for the dimension column.
                    x = pbGraficki.Height - Margina - (int)(VisinaKocke * Kosina2);
                    y = 50;
                    FrmVisina = pbGraficki.Height - 2 * Margina - VisinaGore;
                    // Pixels per unit along the stack height; 111 / 0.22 gives about 504.5.
                    omjer = (frmH / frmDebljina);
                }
                #endregion
                // A negative scale, from space smaller than the margins, is replaced by 0.1, and a
                // huge or infinite one, as from a zero total thickness, by 1, so layer sizes stay
                // finite.
                if (omjer < 0) omjer = OmjerPrednjeGornje;
                if (omjer > 99999) omjer = 1;
                int frmDebljinaSloja = 0;
                int y2;
                int xExtra = 0;
                int yExtra = 0;
                // All faces are drawn on this bitmap, which is first cleared to the control's
                // background colour.
                Graphics gr = Graphics.FromImage(bmp);
                gr.Clear(this.BackColor);

                #region Ostali Mjerni Parametri.

                // Offset below the last layer's bottom edge, passed on to CrtajOznake as its Y
                // start: 30 px in 3D and 50 px flat.
                int YTop = 30;
                if (!chk3d.Checked) YTop = 50;
                int kutTop = 0;
                int xTop = 0;

                #endregion
                gr.SmoothingMode = SmoothingMode.HighQuality;
                Pen p1 = new Pen(new SolidBrush(Color.Gray));
                int indx = 0;
                for (int l = 0; l < GradjevniDio.Slojevi.Count; l++)
                {
                    // Drawing order: vertical TopDown walks the list backward so its last layer is
                    // drawn first, at the bottom of the stack; all other cases follow list order.
                    if (Okomito && TopDown) indx = GradjevniDio.Slojevi.Count - l - 1;
                    else indx = l;
                    Sloj s = GradjevniDio.Slojevi[indx];
                    // The selected layer is emphasised; in the row layout its top edge and top
                    // face are lifted 15 px while its bottom stays, stretching it upward.
                    if (s == OznaceniSloj && !Okomito)
                    {
                        xExtra = 0;
                        yExtra = -PovecajZa;
                    }
                    else if (s == OznaceniSloj && Okomito)
                    {
                        // In the vertical layout the selected layer's right side moves 15 px
                        // right, and in 3D also 3 px down ((int)(15 * 0.2)) to keep the slope.
                        xExtra = PovecajZa;
                        if (chk3d.Checked) yExtra = (int)(PovecajZa * Kosina2);
                        else yExtra = 0;
                    }
                    // Pixel thickness is rounded per layer (to even on .5), so the sum of drawn
                    // widths can differ from the available length by a few pixels.
                    frmDebljinaSloja = (int)Math.Round(s.Debljina * omjer, 0);
                    SlojKocke sk;
                    if (!Okomito)
                    {
                        // Screen Y of the layer's right front corner; the top edge descends
                        // Kosina2 px per px of width, e.g. 58 + 0.1 * 188 = 76.8, which rounds to
                        // 77.
                        y2 = (int)Math.Round(x + Kosina2 * frmDebljinaSloja, 0);
                        // Corners in order: t1 top-left front, t2 top-right front, t3 bottom-right
                        // front, t4 bottom-left front, t5 and t6 the back top corners shifted
                        // right by Kosina and up by VisinaGore, and t7 back bottom-right. Only t1,
                        // t2, t5 and t6 carry the selection offset, and the side colour is a
                        // lighter variant of the material colour.
                        sk = new SlojKocke(new Point(y + xExtra, x + yExtra), new Point(y + frmDebljinaSloja + xExtra, y2 + yExtra), new Point(y + frmDebljinaSloja, y2 + VisinaKocke), new Point(y, x + VisinaKocke), new Point(y + frmDebljinaSloja + Kosina + xExtra, y2 - VisinaGore + yExtra), new Point(y + Kosina + xExtra, x - VisinaGore + yExtra), new Point(y + frmDebljinaSloja + Kosina, y2 - VisinaGore + VisinaKocke), Color.FromName(s.Materijal.Boja), ControlPaint.Light(Color.FromName(s.Materijal.Boja)));
                        // The next layer starts at this layer's right edge and at its sloped
                        // height, so the layers chain along one continuous edge.
                        y = y + frmDebljinaSloja;
                        x = y2;
                    }
                    else
                    {
                        // Screen Y of the bottom-right corner in the vertical layout, sloping down
                        // across the front-face width, e.g. 162 + 0.2 * 97 = 181.4, which rounds
                        // to 181.
                        y2 = (int)Math.Round(x + Kosina2 * VisinaKocke, 0);
                        // The front face runs from the bottom edge (t4, t3) up by the layer height
                        // to t1 and t2; t5, t6 and t7 form the shifted back edge; t2, t3, t5 and
                        // t7 carry the selection offset.
                        sk = new SlojKocke(new Point(y, x - frmDebljinaSloja), new Point(y + VisinaKocke + xExtra, y2 - frmDebljinaSloja + yExtra), new Point(y + VisinaKocke + xExtra, y2 + yExtra), new Point(y, x), new Point(y + VisinaKocke + Kosina + xExtra, y2 - VisinaGore - frmDebljinaSloja + yExtra), new Point(y + Kosina, x - VisinaGore - frmDebljinaSloja), new Point(y + VisinaKocke + Kosina + xExtra, y2 - VisinaGore + yExtra), Color.FromName(s.Materijal.Boja), ControlPaint.Light(Color.FromName(s.Materijal.Boja)));
                        // The next layer's bottom is this layer's top, so the stack grows upward.
                        x = x - frmDebljinaSloja;
                    }
                    // Added in drawing order, which the later RectList entries and the hit tests
                    // rely on.
                    Slojevi.Add(sk);
                    // The default fills are plain colours; a material pattern replaces them below.
                    Brush sbPrednja = new SolidBrush(sk.colPrednja);
                    Brush sbBocna = new SolidBrush(sk.colBocna);

                    #region Iscrtavanje slojeva prema materijalu
                    // A pattern containing a dot is loaded as an image file and tiled; any other
                    // pattern is parsed case-insensitively as a HatchStyle name, which throws for
                    // an unknown name. Hatch lines use the darkest variant of each face colour
                    // over that colour.
                    if (!string.IsNullOrEmpty(s.Materijal.Uzorak))
                    {
                        if (s.Materijal.Uzorak.Contains("."))
                        {

                            Bitmap b = new Bitmap(s.Materijal.Uzorak);

                            sbPrednja = new TextureBrush(b);
                            sbBocna = new TextureBrush(b);
                        }
                        else
                        {
                            HatchStyle hs = (HatchStyle)Enum.Parse(typeof(HatchStyle), s.Materijal.Uzorak, true);
                            sbPrednja = new HatchBrush(hs, ControlPaint.DarkDark(sk.colPrednja), sk.colPrednja);
                            sbBocna = new HatchBrush(hs, ControlPaint.DarkDark(sk.colBocna), sk.colBocna);
                        }
                    }

                    #endregion

                    // Front and top share the front brush and the side face uses the lighter
                    // brush; later layers are painted over earlier ones wherever they overlap.
                    gr.FillPolygon(sbPrednja, sk.prednjaStrana);
                    gr.FillPolygon(sbPrednja, sk.gornjaStrana);
                    gr.FillPolygon(sbBocna, sk.bocnaStrana);
                    Pen pen = new Pen(new SolidBrush(Color.LightGray));
                    // Light gray outlines separate adjacent layers.
                    gr.DrawPolygon(pen, sk.prednjaStrana);
                    gr.DrawPolygon(pen, sk.gornjaStrana);
                    gr.DrawPolygon(pen, sk.bocnaStrana);
                    // After the loop these hold values from the last drawn layer and become the
                    // start point passed to CrtajOznake.
                    kutTop = sk.t3.Y + YTop + yExtra;
                    xTop = sk.t7.X + 60 + xExtra;
                    i++;
                    // The offsets are reset so only the selected layer is moved.
                    xExtra = 0;
                    yExtra = 0;
                }

                // The annotations are drawn after this assignment, into the same Bitmap instance
                // the picture box now holds.
                pbGraficki.Image = bmp;
                CrtajOznake(xTop, kutTop, bmp);
                return bmp;
            }
            // Callers assign this result to the picture box, which then shows nothing.
            return null;
        }

        /// <summary>
        /// Postavlja sliku u pbGraficki i iscrtava slojeve. Oznacava selektovani sloj.
        /// </summary>
        private void postavi_crtajSlojeve()
        {
            // The single redraw path used by selection, the checkbox, resizing and layer moves.
            pbGraficki.Image = CreateBitmap();
        }

        /// <summary>
        /// Prikazuje rednih brojeva svakog sloja i debljinu svakog sloja.
        /// </summary>
        /// <param name="xd">X tačka od koje se ispisuju redni brojevi.</param>
        /// <param name="yd">Y tačka od koje se ispisuju redni brojevi.</param>
        /// <param name="bmp">Bitmapa koja sadrži prikaz slojeva građevnog dijela.</param>
        private void CrtajOznake(int xd, int yd, Bitmap bmp)
        {
            // indx counts layers in drawing order and locates the previous label box in RectList;
            // crtaj switches off arrows and text for one layer that is too thin and is reset at
            // the end of each iteration.
            int indx = 0;
            bool crtaj = true;
            // Labels are regenerated on each pass; when no layer is selected the list stays empty,
            // which disables label hit testing in IndeksSloja.
            RectList.Clear();
            Graphics gr = Graphics.FromImage(bmp);
            Pen p = new Pen(new SolidBrush(Color.Gray));
            Font f = new Font("verdana", 7f);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Point t1, t2;
            RectangleF rect;
            int outwidth, outhg, hg;
            Point point1, point2;
            Rectangle redBroj;
            Point pp1, pp2;
            RectangleF stringRect;
            int MoveRight, RectPadding;
            Point p1, p2;
            Rectangle r;
            Sloj s;
            RectangleF tr;
            double tmpHG;

            Point p11, p22;
            int dh, MoveDown;
            RectangleF tr2;
            double tmpDH;
            // GradjevniDio is non-null here because the only caller, CreateBitmap, has already
            // checked it. A selected layer switches to per-layer annotations; otherwise one
            // overall dimension and an outline are drawn.
            if (OznaceniSloj != null && GradjevniDio.Slojevi.Count > 0)
            {
                #region Ako je oznaceni sloj postavljen, tj. nije null.
                foreach (SlojKocke sk in Slojevi)
                {
                    if (!Okomito)
                    {
                        // With zero total thickness the dimension lines are skipped, while the
                        // label boxes below are still drawn.
                        if (SumaSlojeva() > 0)
                        {
                            // postavljanje pocetnih vrijednosti za crtanje strelica i ispisivanje debljine svakog sloja
                            yd = pbGraficki.Height - Margina - 5;

                            // Extension lines drop from the layer's bottom corners to a baseline 5
                            // px above the bottom margin, e.g. 191 - 10 - 5 = 176.
                            p1 = sk.t4;
                            t1 = new Point(p1.X, yd);
                            p2 = sk.t3;
                            t2 = new Point(p2.X, yd);

                            // crtam strelice

                            gr.DrawLine(p, new Point(sk.t4.X, sk.t4.Y), t1);
                            gr.DrawLine(p, new Point(sk.t3.X, sk.t3.Y), t2);

                            // pozicioniram ispis debljine sloja

                            r = new Rectangle();
                            // The pixel width decides how the thickness text fits. Above 30 px it
                            // is written horizontally in an 8 px strip 15 px above the baseline,
                            // above 10 px vertically in a 40 px column, and otherwise arrows and
                            // text are skipped. At 1250 px per unit, 0.15 gives 188 px
                            // (horizontal), 0.02 gives 25 px (vertical) and 0.005 gives 6 px
                            // (skipped).
                            outwidth = sk.t3.X - sk.t4.X;
                           
                            rect = new RectangleF();
                            if (outwidth > Margina*3)
                            {
                                sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.NoWrap;
                                rect = new RectangleF(sk.t4.X, yd - PovecajZa, outwidth, 8);
                            }
                            else if (outwidth > Margina)
                            {
                                sf.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
                                rect = new RectangleF(sk.t4.X, yd - UdaljenostOznakeDebljine, outwidth, UdaljenostOznakeDebljine);
                            }
                            else
                            {
                                crtaj = false;
                            }
                            if (crtaj)
                            {
                                // The dimension line sits 5 px above the baseline, with an
                                // arrowhead at each end.
                                t1.Y = t1.Y - 5;
                                t2.Y = t2.Y - 5;
                                gr.DrawLine(p, t1, t2);
                                gr.DrawLine(p, t1, new Point(t1.X + 5, t1.Y + 5));
                                gr.DrawLine(p, t1, new Point(t1.X + 5, t1.Y - 5));
                                gr.DrawLine(p, t2, new Point(t2.X - 5, t2.Y + 5));
                                gr.DrawLine(p, t2, new Point(t2.X - 5, t2.Y - 5));
                                // The text comes from GradjevniDio.Slojevi by the same index,
                                // since the row layout keeps list order.
                                gr.DrawString(GradjevniDio.Slojevi[indx].strDebljina, f, new SolidBrush(Color.Gray), rect, sf);
                            }
                        }

                        // Odredjivanje mjesta na kom ce se staviti kvadrat za ispis rednih brojeva - za crtanje linija koje povezuje kvadratice u kojima se upisuju redni brojevi.
                        MoveRight = sk.t5.X - sk.t6.X;
                        // The leader starts at the midpoint of the back top edge, whose Y is t6.Y
                        // plus the slope over half the edge length; its upper end is DuzinaLinije
                        // px higher.
                        RectPadding = (int)Math.Round(sk.t6.Y + Kosina2 * (MoveRight / 2f));
                        point1 = new Point((sk.t6.X + sk.t5.X) / 2, RectPadding);
                        point2 = new Point(point1.X, point1.Y - DuzinaLinije);

                        // Ako je indeks 0, odnosno prvi sloj dodajemo kvadrat za ispis rednog brojevam na slj dole, jer nema ispisivanja debljine slojeva.
                        // U indeksu vecem od 0, provjeravamo da se ne preklapaju prethodni i trenutni kvadrati.

                        if (indx == 0)
                        {
                            point1 = new Point((sk.t6.X + sk.t5.X) / 2, RectPadding);
                            point2 = new Point(point1.X, point1.Y - DuzinaLinije);
                            gr.DrawLine(p, point1, point2);
                        }
                        else
                        {
                            Rectangle rectTemp = RectList[indx - 1];
                            // Label boxes of thin layers would overlap. If the previous box starts
                            // more than 20 px left of this leader's top, the leader goes straight
                            // up; otherwise it slants to the previous box's X + 18, putting this
                            // box 13 px to the right of the previous one, e.g. a previous box at X
                            // 100 gives a new box at X 113.
                            if (rectTemp.X + 20 < point2.X)
                            {
                                point1 = new Point((sk.t6.X + sk.t5.X) / 2, RectPadding);
                                point2 = new Point(point1.X, point1.Y - DuzinaLinije);
                                gr.DrawLine(p, point1, point2);
                            }
                            else
                            {
                                point1 = new Point((sk.t6.X + sk.t5.X) / 2, RectPadding);
                                point2 = new Point(RectList[indx - 1].X + 18, point1.Y - DuzinaLinije);
                                gr.DrawLine(p, point1, point2);
                            }
                        }
                        // The first nine boxes are 10 px wide and later ones 17 px, for two
                        // digits; each box spans 12 px up from the leader end.
                        if (indx < 9)
                            redBroj = new Rectangle(point2.X - 5, point2.Y - VisinaKvadratica, Margina, VisinaKvadratica);
                        else
                            redBroj = new Rectangle(point2.X - 5, point2.Y - VisinaKvadratica, 17, VisinaKvadratica);
                        sk.postaviOznakuRedniBroj(redBroj);
                        // Appended in drawing order, so RectList[i] belongs to Slojevi[i].
                        RectList.Add(redBroj);

                        gr.DrawRectangle(p, redBroj);
                        gr.DrawString(GradjevniDio.Slojevi[indx].strRedniBroj, f, new SolidBrush(Color.Gray), redBroj);
                        indx++;
                        crtaj = true;
                    }
                    else// OKOMIT Prikaz
                    {
                        // Postavljanje pocetnih vrijednosti za crtanje strelica i ispisivanje debljine svakog sloja.
                        pp1 = new Point(sk.t4.X - 30, sk.t4.Y);
                        // The dimension column is 30 px left of the layer's left edge, at its
                        // bottom and top heights; the extension lines run a further 10 px left.
                        pp2 = new Point(sk.t4.X - 30, sk.t1.Y);

                        // Crtanje strelica.
                        gr.DrawLine(p, new Point(sk.t1.X, sk.t1.Y), new Point(pp2.X - Margina, pp2.Y));
                        gr.DrawLine(p, new Point(sk.t4.X, sk.t4.Y), new Point(pp1.X - Margina, pp1.Y));

                        // Pozicioniranje ispisa debljine sloja.
                        r = new Rectangle();
                        rect = new RectangleF();
                        // The pixel height chooses the text: above 30 px it runs vertically in a
                        // 10 px column beside the arrow, above 10 px it runs horizontally, ending
                        // left of the arrow at the layer's top, and otherwise arrows and text are
                        // skipped. Alignment is set in each branch because the StringFormat is
                        // shared across iterations.
                        outhg = sk.t4.Y - sk.t1.Y;
                        if (outhg > Margina*3)
                        {
                            sf.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                            rect = new RectangleF(sk.t4.X - 30, sk.t1.Y, 10, outhg);
                        }
                        else if (outhg > Margina)
                        {
                            sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.NoWrap;
                            sf.Alignment = StringAlignment.Near;
                            sf.LineAlignment = StringAlignment.Near;
                            rect = new RectangleF(sk.t1.X - UdaljenostOznakeDebljine - 5, sk.t1.Y + 2, UdaljenostOznakeDebljine, outhg);
                        }
                        else
                        {
                            crtaj = false;
                        }
                        if (crtaj)
                        {
                            // The dimension line is shifted 5 px further left, with arrowheads at
                            // top and bottom.
                            pp1.X = pp1.X - 5;
                            pp2.X = pp2.X - 5;
                            gr.DrawLine(p, pp1, pp2);
                            gr.DrawLine(p, pp2, new Point(pp2.X + 5, pp2.Y + 5));
                            gr.DrawLine(p, pp2, new Point(pp2.X - 5, pp2.Y + 5));
                            gr.DrawLine(p, pp1, new Point(pp1.X + 5, pp1.Y - 5));
                            gr.DrawLine(p, pp1, new Point(pp1.X - 5, pp1.Y - 5));
                          
                          
                            // Under TopDown the drawing order is the reverse of list order, so the
                            // thickness text is read from the mirrored index.
                            if (TopDown)
                            {
                                gr.DrawString(GradjevniDio.Slojevi[GradjevniDio.Slojevi.Count - indx - 1].strDebljina, f, new SolidBrush(Color.Gray), rect, sf);
                            }
                            else
                            {
                                gr.DrawString(GradjevniDio.Slojevi[indx].strDebljina, f, new SolidBrush(Color.Gray), rect, sf);
                            }
                        }

                        // Odredjivanje mjesta na kom ce se staviti kvadrat za ispis rednih brojeva - za crtanje linija koje povezuje kvadratice u kojima se upisuju redni brojevi.
                        dh = sk.t4.Y;
                        hg = sk.t1.Y;
                        // The leader runs 50 px right from the back edge, at the middle of the
                        // side face's height.
                        MoveDown = (sk.t7.Y + sk.t5.Y) / 2;
                        p11 = new Point(sk.t7.X, MoveDown);
                        p22 = new Point(sk.t7.X + 50, MoveDown);

                        // NEMA ispisivanja debljine slojeva.
                        if (indx == 0)
                        {
                            p11 = new Point(sk.t7.X, MoveDown);
                            p22 = new Point(sk.t7.X + 50, MoveDown);
                            gr.DrawLine(p, p11, p22);
                        }
                        else
                        {
                            Rectangle rectTemp = RectList[indx - 1];
                            // Layers stack upward, so each box should sit above the previous one.
                            // If the previous box top lies more than 12 px below this leader, the
                            // leader stays level; otherwise it rises to 12 px above the previous
                            // box, e.g. a previous Y of 100 and a leader Y of 95 give an end at 88
                            // and a box from 83 to 95.
                            if (rectTemp.Y > p11.Y + VisinaKvadratica)
                            {
                                p11 = new Point(sk.t7.X, MoveDown);
                                p22 = new Point(sk.t7.X + 50, MoveDown);
                                gr.DrawLine(p, p11, p22);
                            }
                            else
                            {
                                p11 = new Point(sk.t7.X, MoveDown);
                                p22 = new Point(sk.t7.X + 50, RectList[indx - 1].Y - VisinaKvadratica);
                                gr.DrawLine(p, p11, p22);
                            }
                        }
                        s = null;
                        // Same reversed index mapping as for the thickness text.
                        if (TopDown)
                        {
                            s = GradjevniDio.Slojevi[GradjevniDio.Slojevi.Count - indx - 1];
                        }
                        else
                        {
                            s = GradjevniDio.Slojevi[indx];
                        }
                        // The layer's own RedniBroj is used here: numbers below 10 get a 12 px box
                        // and larger ones 18 px, starting 5 px above the leader end.
                        if (s.RedniBroj < Margina)
                        {
                            redBroj = new Rectangle(p22.X, p22.Y - 5, VisinaKvadratica, VisinaKvadratica);
                        }
                        else
                        {
                            redBroj = new Rectangle(p22.X, p22.Y - 5, 18, VisinaKvadratica);
                        }
                        sk.postaviOznakuRedniBroj(redBroj);
                        RectList.Add(redBroj);

                        gr.DrawRectangle(p, redBroj);
                        gr.DrawString(s.strRedniBroj, f, new SolidBrush(Color.Gray), redBroj);
                        indx++;
                        crtaj = true;

                    }
                }
                #endregion
            }
            else// ukolili nista i nije primjenjen null indikator.
            {
                #region Ukoliko je oznaceni sloj null.

                // Whole-element mode needs a positive total thickness and at least one drawn
                // layer, since the first and last SlojKocke are read.
                if (SumaSlojeva() > 0 && Slojevi.Count > 0)
                {
                    if (!Okomito)
                    {
                        // One dimension runs from the first layer's bottom-left corner to the last
                        // layer's bottom-right corner, on the same baseline as in per-layer mode.
                        yd = pbGraficki.Height - Margina - 5;
                        p1 = (Slojevi[0].t4);
                        t1 = new Point(p1.X, yd);
                        p2 = (Slojevi[Slojevi.Count - 1].t3);
                        t2 = new Point(p2.X, yd);

                        gr.DrawLine(p, new Point(Slojevi[0].t4.X, Slojevi[0].t4.Y), t1);
                        gr.DrawLine(p, new Point(Slojevi[Slojevi.Count - 1].t3.X, Slojevi[Slojevi.Count - 1].t3.Y), t2);

                        t1.Y = t1.Y - 5;
                        t2.Y = t2.Y - 5;
                        gr.DrawLine(p, t1, t2);
                        gr.DrawLine(p, t1, new Point(t1.X + 5, t1.Y + 5));
                        gr.DrawLine(p, t1, new Point(t1.X + 5, t1.Y - 5));
                        gr.DrawLine(p, t2, new Point(t2.X - 5, t2.Y + 5));
                        gr.DrawLine(p, t2, new Point(t2.X - 5, t2.Y - 5));

                        // pozicioniram ispis debljine sloja
                        tmpHG = t2.X - t1.X;
                        // The text is the total thickness with two decimals, e.g. 0.22 prints as
                        // 0.22 with the current culture's decimal separator, in an 8 px strip 10
                        // px above the arrow.
                        sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.NoWrap;
                        tr = new RectangleF(t1.X, t1.Y - Margina, (float)tmpHG, 8);
                        tmpHG = SumaSlojeva();
                        gr.DrawString(String.Format("{0:0.00}", tmpHG), f, new SolidBrush(Color.Gray), tr, sf);
                    }
                    else
                    {
                        // Vertical mode: the dimension runs from the bottom of the first drawn
                        // layer to the top of the last drawn one, 40 px left of the stack, and the
                        // arrow sits 5 px back toward the stack.
                        pp1 = new Point(Slojevi[0].t4.X - 40, Slojevi[0].t4.Y);
                        pp2 = new Point(Slojevi[Slojevi.Count - 1].t1.X - 40, Slojevi[Slojevi.Count - 1].t1.Y);
                        gr.DrawLine(p, new Point(Slojevi[0].t4.X, Slojevi[0].t4.Y), pp1);
                        gr.DrawLine(p, new Point(Slojevi[Slojevi.Count - 1].t1.X, Slojevi[Slojevi.Count - 1].t1.Y), pp2);

                        // crtam strelice.
                        pp1.X = pp1.X + 5;
                        pp2.X = pp2.X + 5;
                        gr.DrawLine(p, pp1, pp2);
                        gr.DrawLine(p, pp2, new Point(pp2.X + 5, pp2.Y + 5));
                        gr.DrawLine(p, pp2, new Point(pp2.X - 5, pp2.Y + 5));
                        gr.DrawLine(p, pp1, new Point(pp1.X + 5, pp1.Y - 5));
                        gr.DrawLine(p, pp1, new Point(pp1.X - 5, pp1.Y - 5));

                        // pozicioniram ispis debljine sloja
                        tmpDH = pp1.Y - pp2.Y;
                        // The total is written vertically in a 10 px column along the arrow,
                        // spanning its whole length.
                        sf.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
                        tr2 = new RectangleF(pp2.X, pp2.Y, 10, (float)tmpDH);
                        tmpDH = SumaSlojeva();
                        gr.DrawString(String.Format("{0:0.00}", tmpDH), f, new SolidBrush(Color.Gray), tr2, sf);
                    }
                }
                #endregion
            }

            // crtam liniju ookolo svih slojeva, samo ako je oznaceni sloj null
            if (OznaceniSloj == null && Slojevi.Count > 0)
            {
                // The outline is drawn only in whole-element mode. In the row layout it covers the
                // combined box's front, top and side; in the vertical TopDown layout the combined
                // front, the top of the topmost layer and the right side; the vertical bottom-up
                // layout gets none.
                if (!Okomito)
                {
                    gr.DrawPolygon(p, new Point[] { Slojevi[0].t1, Slojevi[Slojevi.Count - 1].t2, Slojevi[Slojevi.Count - 1].t3, Slojevi[0].t4 });
                    gr.DrawPolygon(p, new Point[] { Slojevi[0].t1, Slojevi[Slojevi.Count - 1].t2, Slojevi[Slojevi.Count - 1].t5, Slojevi[0].t6 });
                    gr.DrawPolygon(p, new Point[] { Slojevi[Slojevi.Count - 1].t2, Slojevi[Slojevi.Count - 1].t5, Slojevi[Slojevi.Count - 1].t7, Slojevi[Slojevi.Count - 1].t3 });
                }
                else if (Okomito && TopDown)
                {
                    gr.DrawPolygon(p, new Point[] { Slojevi[0].t4, Slojevi[Slojevi.Count - 1].t1, Slojevi[Slojevi.Count - 1].t2, Slojevi[0].t3 });
                    gr.DrawPolygon(p, new Point[] { Slojevi[Slojevi.Count - 1].t1, Slojevi[Slojevi.Count - 1].t2, Slojevi[Slojevi.Count - 1].t5, Slojevi[Slojevi.Count - 1].t6 });
                    gr.DrawPolygon(p, new Point[] { Slojevi[0].t3, Slojevi[0].t7, Slojevi[Slojevi.Count - 1].t5, Slojevi[Slojevi.Count - 1].t2 });
                }
            }
        }

        /// <summary>
        /// Osvježava grafički prikaz izmijenjenog građevnog dijela
        /// </summary>
        /// <param name="gd">Građevni dio</param>
        /// <param name="oznaceniSloj">Označeni sloj, ako to pretpostavimo ga ostavi nepromjenjenog.</param>
        public void OsvjeziGrafickiPrikaz(GradjevniDio gd, Sloj oznaceniSloj)
        {
            // Public refresh entry point: passing the current selected layer keeps it highlighted,
            // and passing null shows the overall dimension instead.
            GradjevniDio = gd;
            OznaceniSloj = oznaceniSloj;
            postavi_crtajSlojeve();
        }

        /// <summary>
        /// Vraća sloj na temelju koordinata pritiska miša.
        /// </summary>
        /// <param name="x">X lokacija miša prilikom pritiska.</param>
        /// <param name="y">Y lokacija miša prilikom pritiska.</param>
        /// <returns>Pogođeni sloj ili null.</returns>
        private Sloj IndeksSloja(int x, int y)
        {
            // Returns the layer under a point given in bitmap pixels, using the shapes saved by
            // the last drawing pass. It tests each layer's faces first, then the label boxes, then
            // the side or top face of the last drawn layer, and returns null if none matches.
            int xx = x;
            int yy = y;
            int pozicija = -1;
            
            if (GradjevniDio != null && GradjevniDio.Slojevi.Count > 0)
            {
                if (!Okomito)
                {
                    // In the row layout each edge is held as slope m and intercept c (y = m·x +
                    // c), built from two saved corners.
                    foreach (SlojKocke sk in Slojevi)
                    {
                        // Top face test: the point must lie between the face's two slanted side
                        // edges, and horizontally between the front and back top edges at that
                        // height. When chk3d is off, t5 equals t2 and t6 equals t1, so these
                        // slopes are 0/0, i.e. NaN, every comparison is false, and only the
                        // front-face test below can match.
                        float m1 = (sk.t5.Y - sk.t2.Y) / (float)(sk.t5.X - sk.t2.X);
                        float c1 = m1 * -sk.t2.X + sk.t2.Y;
                        float m2 = (sk.t6.Y - sk.t1.Y) / (float)(sk.t6.X - sk.t1.X);
                        float c2 = m2 * -sk.t1.X + sk.t1.Y;

                        float c12 = m2 * xx + c2;
                        float m12 = m1 * xx + c1;

                        if (yy > c12 && yy < m12)
                        {
                            float m3 = (sk.t2.Y - sk.t1.Y) / (float)(sk.t2.X - sk.t1.X);
                            float c3 = m3 * -sk.t1.X + sk.t1.Y;
                            float m4 = (sk.t5.Y - sk.t6.Y) / (float)(sk.t5.X - sk.t6.X);
                            float c4 = m4 * -sk.t6.X + sk.t6.Y;
                            float x1 = (yy - c3) / m3;
                            float x2 = (yy - c4) / m4;
                            if (xx > x1 && xx < x2)
                            {
                                // The row layout keeps list order, so the position of sk in
                                // Slojevi is also the list index.
                                return GradjevniDio.Slojevi[Slojevi.IndexOf(sk)];
                            }
                        }
                        // Front face test: below the sloped top edge t1–t2, above the sloped
                        // bottom edge t4–t3, and between the left and right front corners.
                        float m5 = (sk.t2.Y - sk.t1.Y) / (float)(sk.t2.X - sk.t1.X);
                        float c5 = m5 * -sk.t1.X + sk.t1.Y;
                        float m6 = (sk.t3.Y - sk.t4.Y) / (float)(sk.t3.X - sk.t4.X);
                        float c6 = m6 * -sk.t4.X + sk.t4.Y;
                        float m61 = m6 * xx + c6;
                        float m51 = m5 * xx + c5;

                        if (yy < m61 && yy > m51)
                        {
                            if (xx > sk.t1.X && xx < sk.t2.X)
                            {
                                return GradjevniDio.Slojevi[Slojevi.IndexOf(sk)];
                            }
                        }
                    }
                }
                else
                {
                    pozicija = -1;
                    // In the vertical layout only x between the stack's left edge and the back
                    // right corner can hit anything.
                    PointF kutUnutar = (PointF)Slojevi[0].t1;
                    PointF p13 = (PointF)Slojevi[0].t7;
                    PointF p22 = (PointF)Slojevi[0].t2;
                    if (x >= kutUnutar.X && x <= p13.X)
                    {
                        foreach (SlojKocke sk in Slojevi)
                        {
                            pozicija++;
                            Point[] t = new Point[4];
                            // Left of the front face's right edge, the strip is bounded by this
                            // layer's bottom edge and the next layer's bottom edge, or its own top
                            // edge for the topmost layer; to the right, the side-face edges t3–t7
                            // are used the same way.
                            if (x >= kutUnutar.X && x <= p22.X)
                            {
                                t[0] = sk.t4;
                                t[1] = sk.t3;
                                if (pozicija + 1 == Slojevi.Count)
                                {
                                    t[2] = sk.t1;
                                    t[3] = sk.t2;
                                }
                                else
                                {
                                    t[2] = Slojevi[pozicija + 1].t4;
                                    t[3] = Slojevi[pozicija + 1].t3;
                                }
                            }
                            else
                            {
                                t[0] = sk.t3;
                                t[1] = sk.t7;
                                if (pozicija + 1 == Slojevi.Count)
                                {
                                    t[2] = sk.t2;
                                    t[3] = sk.t5;
                                }
                                else
                                {
                                    t[2] = Slojevi[pozicija + 1].t3;
                                    t[3] = Slojevi[pozicija + 1].t7;
                                }
                            }
                            PointF p1 = (PointF)t[0];
                            PointF p2 = (PointF)t[1];
                            float m1 = (float)(p2.Y - p1.Y) / (float)(p2.X - p1.X);
                            float c1 = m1 * -p1.X + p1.Y;
                            PointF p3 = (PointF)t[2];
                            PointF p4 = (PointF)t[3];
                            float m2 = (float)(p4.Y - p3.Y) / (float)(p4.X - p3.X);
                            float c2 = m1 * -p3.X + p3.Y;
                            float y1 = m1 * x + c1;
                            float y2 = m2 * x + c2;
                            // A match needs the point on or above the lower line and on or below
                            // the upper one, since screen Y grows downward.
                            if (y1 >= y && y2 <= y)
                            {
                                // pozicija counts drawn positions and is mapped back reversed under
                                // TopDown.
                                if (!TopDown)
                                {
                                    return GradjevniDio.Slojevi[pozicija];
                                }
                                else
                                {
                                    return GradjevniDio.Slojevi[GradjevniDio.Slojevi.Count - pozicija - 1];
                                }
                            }
                        }
                    }
                }
                // Label boxes exist only while a layer is selected; they are matched by position
                // and mapped back through the TopDown reversal.
                pozicija = 0;
                if (RectList.Count > 0)
                {
                    foreach (SlojKocke sk in Slojevi)
                    {
                        if (RectList[pozicija].Contains(x, y))
                        {
                            if (Okomito && TopDown)
                            {
                                return GradjevniDio.Slojevi[(GradjevniDio.Slojevi.Count - pozicija - 1)];
                            }
                            return GradjevniDio.Slojevi[pozicija];
                        }
                        pozicija++;
                    }
                }
                // Row-layout fallback for the side face of the last layer: the point must lie
                // between t3.X and t7.X and between the edges t2–t5 and t3–t7. In the flat view
                // t7.X equals t3.X, so nothing matches.
                if (!Okomito)
                {
                    SlojKocke sk = Slojevi[Slojevi.Count - 1];
                    if (xx > sk.t3.X && xx < sk.t7.X)
                    {
                        float m1 = (sk.t5.Y - sk.t2.Y) / (float)(sk.t5.X - sk.t2.X);
                        float c1 = m1 * -sk.t2.X + sk.t2.Y;
                        float m2 = (sk.t7.Y - sk.t3.Y) / (float)(sk.t7.X - sk.t3.X);
                        float c2 = m2 * -sk.t3.X + sk.t3.Y;
                        float c12 = m1 * xx + c1;
                        float m12 = m2 * xx + c2;
                        if (yy > c12 && yy < m12)
                        {
                            return GradjevniDio.Slojevi[GradjevniDio.Slojevi.Count - 1];
                        }
                    }
                }
                else
                {
                    // Vertical fallback: the top face of the last drawn, topmost layer is tested
                    // like the row top face; under TopDown that drawn layer is the first one in
                    // the list.
                    SlojKocke sk = Slojevi[Slojevi.Count - 1];
                    float m1 = (sk.t5.Y - sk.t2.Y) / (float)(sk.t5.X - sk.t2.X);
                    float c1 = m1 * -sk.t2.X + sk.t2.Y;
                    float m2 = (sk.t6.Y - sk.t1.Y) / (float)(sk.t6.X - sk.t1.X);
                    float c2 = m2 * -sk.t1.X + sk.t1.Y;
                    float c12 = m2 * xx + c2;
                    float m11 = m1 * xx + c1;
                    if (yy > c12 && yy < m11)
                    {

                        float m3 = (sk.t2.Y - sk.t1.Y) / (float)(sk.t2.X - sk.t1.X);
                        float c3 = m3 * -sk.t1.X + sk.t1.Y;
                        float m4 = (sk.t5.Y - sk.t6.Y) / (float)(sk.t5.X - sk.t6.X);
                        float c4 = m4 * -sk.t6.X + sk.t6.Y;
                        float x1 = (yy - c3) / m3;
                        float x2 = (yy - c4) / m4;
                        if (xx > x1 && xx < x2)
                        {
                            if (!TopDown)
                            {
                                return GradjevniDio.Slojevi[Slojevi.IndexOf(sk)];
                            }
                            else
                            {
                                return GradjevniDio.Slojevi[0];
                            }
                        }
                    }
                }
            }
            // Nothing was hit; the caller then clears the selection.
            return null;
        }

        #endregion

        #region Eventvi.

        /// <summary>
        /// Pomjeranje sloja u lijevo.
        /// </summary>
        /// <param name="sender">Dugme</param>
        /// <param name="e">EventArgs</param>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Needs an element, its layer list and a selected layer; otherwise the click does
            // nothing.
            if (GradjevniDio != null && GradjevniDio.Slojevi != null && OznaceniSloj != null)
            {
                // The target position is one below the layer's RedniBroj; the shared
                // moveInProgress flag is true only while Move runs.
                int newPos = OznaceniSloj.RedniBroj - 1;
                SharedGlobals.Instance.moveInProgress = true;
                  GradjevniDio.Slojevi.Move(OznaceniSloj, newPos);
                SharedGlobals.Instance.moveInProgress = false;
                // Redraws with the same layer still selected, then raises the select event.
                OsvjeziGrafickiPrikaz(GradjevniDio, OznaceniSloj);
                OnGradjevniDioGrafickiSelect();
            }
        }

        /// <summary>
        /// Pomjeranje sloja u desno.
        /// </summary>
        /// <param name="sender">Dugme</param>
        /// <param name="e">EventArgs</param>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (GradjevniDio != null && GradjevniDio.Slojevi != null && OznaceniSloj != null)
            {
                // Works like moving left, with the target one above RedniBroj.
                int newPos = OznaceniSloj.RedniBroj + 1;
                SharedGlobals.Instance.moveInProgress = true;
                GradjevniDio.Slojevi.Move(OznaceniSloj, newPos);
                SharedGlobals.Instance.moveInProgress = false;
                OsvjeziGrafickiPrikaz(GradjevniDio, OznaceniSloj);
                OnGradjevniDioGrafickiSelect();
            }
        }

        /// <summary>
        /// Na MouseDown, mijenja se sloj u odnosu na lokaciju koja je kliknuta.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comGradjevniDio_MouseDown(object sender, MouseEventArgs e)
        {
            // Both this control and pbGraficki route MouseDown here, and e holds coordinates
            // relative to whichever one raised it; pbGraficki's coordinates match the bitmap's. A
            // miss yields null, which deselects and switches to whole-element annotations.
            OznaceniSloj = IndeksSloja(e.X, e.Y);
            postavi_crtajSlojeve();
            OnGradjevniDioGrafickiSelect();
        }

        /// <summary>
        /// Obrada GiveFeedback događaja (bez akcije).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comGradjevniDio_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

        /// <summary>
        /// Preuzima sliku pomoću pomicanja miša. NE KORISTI SE!
        /// </summary>
        /// <returns></returns>
        private Bitmap CrtajSlojDragDrop()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// Obrada DragEnter događaja (bez akcije).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comGradjevniDio_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Obrada DragDrop događaja (bez akcije).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comGradjevniDio_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Mijenjanje prikaza grafičkog prikaza, ili 3D ili obični.
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void chk3d_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is stored in Settings before redrawing, and the constructor reads it back
            // for each new control.
            Settings.Instance.GrafickiPrikazGradjevnogDijela_3D = chk3d.Checked;
            postavi_crtajSlojeve();
        }

        /// <summary>
        /// Pri promjeni veličine grafičkog prikaza, mijenja se i veličina crteža slojeva.
        /// </summary>
        /// <param name="sender">Picture box</param>
        /// <param name="e"></param>
        private void pbGraficki_SizeChanged(object sender, EventArgs e)
        {
            // A new picture size needs a new bitmap and new geometry, so the whole drawing and
            // label pass runs again, and the saved hit-test shapes follow it.
            OsvjeziGrafickiPrikaz(GradjevniDio, OznaceniSloj);
        }

        #endregion

        #region SlojKocke Struktura
        /// <summary>
        /// Predstavlja element kocke. Sadrzi parametre za crtanje svakog sloja.
        /// </summary>
        public struct SlojKocke
        {
            /// <summary>
            /// Determinira lokaciju prve tačke koja predstavlja lijevi dio prednje stranice sloja.
            /// </summary>
            public Point t1;
            /// <summary>
            /// Determinira lokaciju dvije tačke koja predstavlja desni dio prednje stranice sloja.
            /// </summary>
            public Point t2;
            /// <summary>
            /// Determinira lokaciju tri tačke koja predstavlja visinu prednje stranice sloja.
            /// </summary>
            public Point t3;
            /// <summary>
            /// Determinira lokaciju četiri tačke koja predstavlja visinu prednje stranice sloja.
            /// </summary>
            public Point t4;
            /// <summary>
            /// 5) Determinira lokaciju gornje tačke lijeve strane kocke, šest tačke gornje lijevo
            /// </summary>
            public Point t5;
            /// <summary>
            /// Determinira lokaciju šest tačke gornje lijevo
            /// </summary>
            public Point t6;
            /// <summary>
            /// Determinira lokaciju sedam tačke gornje desno
            /// </summary>
            public Point t7;
            /// <summary>
            /// Array tačke prednje strane kocke.
            /// </summary>
            public Point[] prednjaStrana;
            /// <summary>
            /// Array tačke gornje strane kocke.
            /// </summary>
            public Point[] gornjaStrana;
            /// <summary>
            /// Array tačke bočne strane kocke.
            /// </summary>
            public Point[] bocnaStrana;
            /// <summary>
            /// Boja lica kocke.
            /// </summary>
            public Color colPrednja;
            /// <summary>
            /// Boja lica strane kocke.
            /// </summary>
            public Color colBocna;
            /// <summary>
            /// Svih sedam tačaka uključujući gornja desno (t7).
            /// </summary>
            public Point[] sveTocke;

            /// <summary>
            /// Rectangle sloja - svaki sloj imati svoj rectangle
            /// </summary>
            public Rectangle redniBroj;

            #region Konstruktor

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="tt1">Prva tačka kocke</param>
            /// <param name="tt2">Druga tačka kocke</param>
            /// <param name="tt3">Treća tačka kocke</param>
            /// <param name="tt4">Četvrta tačka kocke</param>
            /// <param name="tt5">Peta tačka kocke</param>
            /// <param name="tt6">Šesta tačka kocke</param>
            /// <param name="tt7">Sedma tačka kocke</param>
            /// <param name="prednja">Boja prednje strane kocke.</param>
            /// <param name="bocna">Boja bočne strane kocke.</param>
            public SlojKocke(Point tt1, Point tt2, Point tt3, Point tt4, Point tt5, Point tt6, Point tt7, Color prednja, Color bocna)
            {
                // Holds the seven corners of one drawn layer in bitmap pixels. In the row layout
                // t1–t4 are the front-face corners clockwise from top-left, t5 and t6 the back top
                // corners, and t7 the back bottom-right.
                t1 = tt1;
                t2 = tt2;
                t3 = tt3;
                t4 = tt4;
                t5 = tt5;
                t6 = tt6;
                t7 = tt7;
                // The face arrays copy the Point values at construction, so later changes to t1–t7
                // do not reach them: front is t1 t2 t3 t4, top is t1 t2 t5 t6, side is t2 t3 t7
                // t5.
                prednjaStrana = new Point[] { t1, t2, t3, t4 };
                gornjaStrana = new Point[] { t1, t2, t5, t6 };
                bocnaStrana = new Point[] { t2, t3, t7, t5 };
                sveTocke = new Point[] { t1, t2, t3, t4, t5, t6, t7 };
                colPrednja = prednja;
                colBocna = bocna;
                // Stays empty until CrtajOznake assigns the label box.
                redniBroj = new Rectangle();
            }

            #endregion

            /// <summary>
            /// Postavlja parametre pri crtanju rednih brojeva slojeva
            /// </summary>
            /// <param name="r">Rectangle sloja - jedinstveni</param>
            public void postaviOznakuRedniBroj(Rectangle r)
            {
                // Stores the label-box rectangle for this layer.
                redniBroj = r;
            }
        }
        #endregion

        #region Inicijalizacija klase.

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        /// <summary>
        /// The drawing surface: its size, 340 × 191 in the designer, below a 28 px control strip,
        /// drives all geometry, and its MouseDown and SizeChanged events trigger hit testing and
        /// redraws.
        /// </summary>
        private System.Windows.Forms.PictureBox pbGraficki;
        private System.Windows.Forms.FlowLayoutPanel flpKontrole;
        /// <summary>
        /// Toggles between flat and 3D drawing; its value is kept in Settings.
        /// </summary>
        private System.Windows.Forms.CheckBox chk3d;

        /// <summary>
        /// Korisni dijelovi klase comGradjevniDio.cs
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing true, then the base
            // cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Obavezne metode za inicijalizaciju klase.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.pbGraficki = new System.Windows.Forms.PictureBox();
            this.flpKontrole = new System.Windows.Forms.FlowLayoutPanel();
            this.chk3d = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbGraficki)).BeginInit();
            this.flpKontrole.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(80, 3);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(33, 20);
            this.btnLeft.TabIndex = 1;
            this.btnLeft.Text = "<<";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRight.Location = new System.Drawing.Point(119, 3);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(33, 20);
            this.btnRight.TabIndex = 2;
            this.btnRight.Text = ">>";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // pbGraficki
            // 
            this.pbGraficki.Location = new System.Drawing.Point(0, 29);
            this.pbGraficki.Name = "pbGraficki";
            this.pbGraficki.Size = new System.Drawing.Size(340, 191);
            this.pbGraficki.TabIndex = 7;
            this.pbGraficki.TabStop = false;
            this.pbGraficki.SizeChanged += new System.EventHandler(this.pbGraficki_SizeChanged);
            this.pbGraficki.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comGradjevniDio_MouseDown);
            // 
            // flpKontrole
            // 
            this.flpKontrole.Controls.Add(this.chk3d);
            this.flpKontrole.Controls.Add(this.btnLeft);
            this.flpKontrole.Controls.Add(this.btnRight);
            this.flpKontrole.Dock = DockStyle.Top;
            this.flpKontrole.Location = new System.Drawing.Point(0, 0);
            this.flpKontrole.Name = "flpKontrole";
            this.flpKontrole.Size = new System.Drawing.Size(340, 28);
            this.flpKontrole.TabIndex = 0;
            // 
            // chk3d
            // 
            this.chk3d.AutoSize = true;
            this.chk3d.Location = new System.Drawing.Point(3, 6);
            this.chk3d.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chk3d.Name = "chk3d";
            this.chk3d.Size = new System.Drawing.Size(71, 17);
            this.chk3d.TabIndex = 4;
            this.chk3d.Text = "3D prikaz";
            this.chk3d.UseVisualStyleBackColor = true;
            this.chk3d.CheckedChanged += new System.EventHandler(this.chk3d_CheckedChanged);
            // 
            // comGradjevniDio
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpKontrole);
            this.Controls.Add(this.pbGraficki);
            this.Name = "comGradjevniDio";
            this.Size = new System.Drawing.Size(340, 220);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.comGradjevniDio_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.comGradjevniDio_DragEnter);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.comGradjevniDio_GiveFeedback);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comGradjevniDio_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbGraficki)).EndInit();
            this.flpKontrole.ResumeLayout(false);
            this.flpKontrole.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
