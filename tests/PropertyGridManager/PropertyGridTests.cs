using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using ProjectNew;
using PropertyGridManager;
using PropertyGridManager.Kontrole;
using PropertyGridManager.Svojstva;
using Proracuni.ProjectNew;
using Tests.Shared;
using Xunit;

namespace PropertyGridManagerTests
{
    /// <summary>
    /// The property grid as frmMain holds it, showing the new project's object as the Osnovni
    /// podaci screen shows it.
    /// </summary>
    public class PropertyGridTests : IClassFixture<ProjektFixture>, IDisposable
    {
        private readonly ProjektFixture _projekt;
        private readonly ProzorGrida _prozor = new ProzorGrida(uiNewProject.Instance.Properties);
        private readonly UcPropertyGrid _grid;

        public PropertyGridTests(ProjektFixture projekt)
        {
            _projekt = projekt;
            _grid = _prozor.Grid;
        }

        private UcGridKolekcija Kategorija(string naziv)
        {
            return _grid.UcKolekcijaPrikaz.Panel.Controls.OfType<UcGridKolekcija>().Single(k => k.Naziv == naziv);
        }

        [Fact]
        public void EditorSvojstva_GumbPokreceEditor()
        {
            // proNewProject's "Podaci o zonama" carries [Editor(typeof(FormEditor))]: its "…" asks for the zone form.
            FormeZaPrikaz? forma = null;
            EventHandler klik = (s, e) => forma = ((FormEditorEventArgs)e).forma;
            SharedEvents.FormEditorClick += klik;
            try
            {
                Button gumb = Kategorija("Podaci o zonama").ButtonDodatno;
                Assert.NotNull(gumb);
                gumb.PerformClick();
            }
            finally
            {
                SharedEvents.FormEditorClick -= klik;
            }
            Assert.Equal(FormeZaPrikaz.Project_FrmZone, forma);
        }

        [Fact]
        public void VrstaProjekta1_GridOstajePun()
        {
            ListView vrste = (ListView)uiNewProject.Instance.FrmNewProject.UcBrziUnosProjektaQI.Controls.Find("lvVrstaProjekta", true).Single();
            Assert.NotEqual(IntPtr.Zero, vrste.Handle);
            vrste.Items.Cast<ListViewItem>().Single(i => i.Text == "1").Selected = true;
            Assert.Equal(1, logNewProject.Instance.IdVrsteProjekta);

            // The zone form asks the grid to open its zone, as after the type's recalculation.
            BasicLibrary.Events.OnPropertyGrid_ExpandObjectRequested(_projekt.Zona, null);
            Application.DoEvents();

            Assert.True(_grid.UcKolekcijaPrikaz.Panel.Visible);
            Assert.True(Kategorija("Podaci o zonama").Panel.Controls.Count > 0);
            Assert.NotNull(Kategorija("Osnovni podaci o projektu"));
        }

        [Fact]
        public void IzmjenaVe_IzracunatiRedVOsvjezen()
        {
            AbstractSvojstvo v = ProzorGrida.Red(_grid.UcKolekcijaPrikaz.Svojstvo, _projekt.Zona, "strObujamGrijanogZraka");
            _projekt.Zona.strObujamGrijanogProstora = "300";
            Application.DoEvents();
            Assert.NotEqual(string.Format("{0:0.00}", 0f), _projekt.Zona.strObujamGrijanogZraka);
            Assert.Equal(_projekt.Zona.strObujamGrijanogZraka, v.Vrijednost);
        }

        [Fact]
        public void IzmjenaSPreracunom_VrijednostiOsvjezeneJednom()
        {
            // The change's recalculation raises several value events; the shown values are read once.
            AbstractSvojstvo v = ProzorGrida.Red(_grid.UcKolekcijaPrikaz.Svojstvo, _projekt.Zona, "strObujamGrijanogZraka");
            int dogadjaji = 0, osvjezavanja = 0;
            SharedDelegates.PropertyValueChangedHandler brojac = () => dogadjaji++;
            Logika.PropertyValueChanged += brojac;
            v.Vrijednost_Changed += (s, e) => osvjezavanja++;
            _projekt.Zona.strObujamGrijanogProstora = "400";
            Application.DoEvents();
            Logika.PropertyValueChanged -= brojac;
            Assert.True(dogadjaji > 1);
            Assert.Equal(1, osvjezavanja);
            Assert.Equal(_projekt.Zona.strObujamGrijanogZraka, v.Vrijednost);
        }

        [Fact]
        public void BrojcanoPolje_NeispravanTekst_OstajeSpremljenaVrijednost()
        {
            // The zone's Ti is a number field; text that doesn't parse is not stored and, on
            // leaving the box, the stored value shows again.
            using (ProzorGrida zona = new ProzorGrida(_projekt.Zona))
            {
                Func<Control, IEnumerable<Control>> sve = null;
                sve = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(sve(k)));
                UcGridTextBox ti = sve(zona.Grid).OfType<UcGridTextBox>().Single(t => t.Svojstvo.ParentObject == _projekt.Zona && t.Svojstvo.Naziv == "Ti");
                float prije = _projekt.Zona.Ti;
                ti.TextBoxPodaci.Text = "dvadeset";
                typeof(UcGridTextBox).GetMethod("TextBoxPodaci_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ti, new object[] { ti.TextBoxPodaci, EventArgs.Empty });
                Assert.Equal(prije, _projekt.Zona.Ti);
                Assert.Equal(prije.ToString(), ti.TextBoxPodaci.Text);
            }
        }

        /// <summary>A labelled value with a text editor and a note that may be unset.</summary>
        public class Oznaka
        {
            [Editor(typeof(VelikaSlova), typeof(UITypeEditor))]
            public string Tekst { get; set; } = "zid";
            public string Napomena { get; set; }
        }

        /// <summary>Returns the text in capitals, as a new value.</summary>
        public class VelikaSlova : UITypeEditor
        {
            public static IServiceProvider Provider;
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                Provider = provider;
                return ((string)value).ToUpper();
            }
        }

        private static UcGridTextBox Polje(ProzorGrida prozor, object objekt, string naziv)
        {
            Func<Control, IEnumerable<Control>> sve = null;
            sve = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(sve(k)));
            return sve(prozor.Grid).OfType<UcGridTextBox>().Single(t => t.Svojstvo.ParentObject == objekt && t.Svojstvo.Naziv == naziv);
        }

        [Fact]
        public void TekstualnoPolje_UrednikovaVrijednostSeSprema()
        {
            // The "…" button gives the editor a provider; the value it returns is shown and stored.
            Oznaka oznaka = new Oznaka();
            using (ProzorGrida prozor = new ProzorGrida(oznaka))
            {
                UcGridTextBox tekst = Polje(prozor, oznaka, "Tekst");
                tekst.ButtonDodatno.PerformClick();
                Assert.NotNull(VelikaSlova.Provider);
                Assert.Equal("ZID", oznaka.Tekst);
                Assert.Equal("ZID", tekst.TextBoxPodaci.Text);
            }
        }

        [Fact]
        public void TekstualnoPolje_BezVrijednosti_PrazanTekst()
        {
            // A note that is unset shows as empty text, whether unset when its row loads or
            // cleared while shown.
            Oznaka oznaka = new Oznaka();
            StringSvojstvo svojstvo = new StringSvojstvo { Naziv = "Napomena", ParentObject = oznaka, PropertyInfo = typeof(Oznaka).GetProperty("Napomena") };
            using (Form prozor = new Form())
            {
                UcGridTextBox napomena = new UcGridTextBox(svojstvo, 0);
                prozor.Controls.Add(napomena);
                prozor.Show();
                Assert.Equal("", napomena.TextBoxPodaci.Text);
                svojstvo.Vrijednost = "sjever";
                svojstvo.Vrijednost = null;
                Assert.Equal("", napomena.TextBoxPodaci.Text);
            }
        }

        [Fact]
        public void SkrivanjeSvojstvaBezBrowsable_DrugaSvojstvaOstajuVidljiva()
        {
            // Hiding a note that declares no Browsable leaves the air handling unit's P_mh, which
            // declares none either, shown.
            Logika.MakePropertyBrowsable(new Oznaka(), "Napomena", false);
            try
            {
                Assert.True(TypeDescriptor.GetProperties(typeof(Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.Klimakomora))["P_mh"].IsBrowsable);
            }
            finally
            {
                Logika.MakePropertyBrowsable(new Oznaka(), "Napomena", true);
            }
        }

        public void Dispose()
        {
            _prozor.Dispose();
        }
    }
}
