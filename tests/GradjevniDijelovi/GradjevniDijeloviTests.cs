/*
 * These xUnit tests drive the building-part forms of the WinForms application the way a user
 * would, then check three things: the in-memory objects, the rows in the project database, and the
 * U-value, dynamic and diffusion calculations. One GlavniProjektFixture instance is shared by
 * every test in the class, so parts added by one test can still be in the zone when the next test
 * runs. For that reason the helpers take the last part of the zone list, or search by object,
 * instead of relying on counts. DodajIzPredloska adds a part through the template dialog, Odaberi
 * makes that part the selection of the list form, and Modalno opens a modal dialog through
 * SharedEvents and uses a timer to inspect and close it. Tests that subscribe form events or show
 * grids call ProjektFixture.ZatvoriSucelja in finally, so those forms do not carry into other
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Basics;
using DataBase;
using GradjevniDijelovi;
using Materijali;
using Proracuni.GradjevniDijelovi;
using Proracuni.KlimatskiPodaci;
using Proracuni.Materijali;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace GradjevniDijeloviTests
{
    public class GradjevniDijeloviTests : IClassFixture<GlavniProjektFixture>
    {
        /// <summary>
        /// Shared fixture; its Zona is the zone that parts are added to and listed from.
        /// </summary>
        private readonly GlavniProjektFixture _projekt;

        public GradjevniDijeloviTests(GlavniProjektFixture projekt)
        {
            _projekt = projekt;
        }

        /// <summary>
        /// Runs an event handler by name as if its control had been clicked: sender is null and the
        /// args are EventArgs.Empty. The name must match exactly one instance method with that
        /// signature. Any exception the handler throws reaches the caller wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object target, string method)
        {
            MethodInfo mi = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return mi.Invoke(target, new object[] { null, EventArgs.Empty });
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls, not only direct children; Single throws unless exactly
            // one control has this name, and the cast throws if it is of another type.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static object Scalar(string sql)
        {
            // Reads one value from the current project database. Callers pass counts and ids
            // through Convert.ToInt64 before comparing them with long literals, so the assertions
            // do not depend on the numeric type the provider returns.
            return ManageDB.GetScalar(sql);
        }

        /// <summary>
        /// Shows the part's form (as the main window shows it, without waiting in a modal loop),
        /// looks at it, and closes it again.
        /// </summary>
        private static void WhileShown(Form form, Action inspect)
        {
            form.Show();
            // Pumps pending messages so the form's load and show handlers have run before inspect
            // looks at its controls.
            Application.DoEvents();
            try
            {
                inspect();
            }
            finally
            {
                // Runs in finally, so the form is closed even when an assertion inside inspect
                // fails.
                form.Close();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Opens the dialog as its property-grid row opens it (modal; closing hides it), looks at
        /// it once it is shown, and closes it.
        /// </summary>
        private static void Modalno(FormeZaPrikaz forma, Form dialog, Action inspect)
        {
            Exception greska = null;
            // A WinForms timer ticks on the UI thread, which keeps firing while the modal loop
            // started by OnFormEditorClick pumps messages.
            Timer odgovor = new Timer { Interval = 200 };
            odgovor.Tick += (s, e) =>
            {
                // Ticks that arrive before the dialog is shown do nothing, so inspect sees the
                // dialog only once it is visible.
                if (!dialog.Visible) return;
                odgovor.Stop();
                // An exception thrown inside a tick would not travel back through the modal loop,
                // so it is stored here and rethrown after the loop ends.
                try { inspect(); } catch (Exception ex) { greska = ex; }
                // Closing the dialog ends its modal loop, which lets OnFormEditorClick return
                // below.
                dialog.Close();
            };
            odgovor.Start();
            SharedEvents.OnFormEditorClick(forma, null);
            // By this point the tick has already stopped the timer; disposing it releases the
            // timer handle.
            odgovor.Dispose();
            if (greska != null)
                ExceptionDispatchInfo.Capture(greska).Throw();
        }

        /// <summary>
        /// The template chosen in "Dodaj građ. dio iz predloška" becomes a building part of the
        /// active zone with the template's layers, as rows of the project database.
        /// </summary>
        private GradjevniDio DodajIzPredloska(int idPredloska)
        {
            frmOdabirGradjevnihDijelova odabir = uiGradjevniDijelovi.Instance.FrmOdabirGradjevnihDijelova;
            // Single throws unless exactly one predefined template has this id.
            PredlozakGradjevniDio predlozak = PredlozakGradjevniDioCollection.Instance.GetListPredefiniraniPredlosci().Single(p => p.Id == idPredloska);
            WhileShown(odabir, () =>
            {
                BindingSource predlosci = odabir.PredlozakGradjevniDijeloviCollectionBindingSource;
                // Moving the binding position makes this template the current one, which is the
                // one the select button acts on.
                predlosci.Position = predlosci.IndexOf(predlozak);
                Assert.True(Find<Button>(odabir, "btnOdaberi").Enabled);
                Call(odabir, "btnOdaberi_Click");
            });
            // Takes the last part of the zone list, which relies on the new part being appended
            // after any parts that earlier tests left in the shared zone.
            return GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona).Last();
        }

        private void Odaberi(GradjevniDio gd)
        {
            frmPopisGradjevnihDijelova popis = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            // The list form is shown only once; later calls reuse the form that is already
            // visible.
            if (!popis.Visible)
            {
                popis.Show();
                Application.DoEvents();
            }
            // Rebinding to a fresh zone list makes parts added since the form was last bound, such
            // as gd, appear in it.
            popis.GradjevniDijeloviCollectionBindingSource.DataSource = GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona);
            popis.GradjevniDijeloviCollectionBindingSource.Position = popis.GradjevniDijeloviCollectionBindingSource.IndexOf(gd);
            // Both the binding position and the form's SelectedGradjevniDio are set, so the list
            // and the selection agree on gd before the menu handlers run.
            typeof(frmPopisGradjevnihDijelova).GetProperty("SelectedGradjevniDio").SetValue(popis, gd);
        }

        [Fact]
        public void PopisGradjevnihDijelova_PredlozakSlojeviNazivBrisanje()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            Assert.Equal("Zid od opeke s ETICS sustavom (EPS 10 cm)", gd.Naziv);
            // Template 1 gives four layers, with material ids 2, 5, 7, 2 from the inside out, and
            // four matching Slojevi rows.
            Assert.Equal(new[] { 2, 5, 7, 2 }, gd.Slojevi.Cast<Sloj>().Select(s => s.Materijal.Id));
            Assert.Equal(4L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Slojevi WHERE IdGradjevniDijelovi = " + gd.Id)));

            gd.Naziv = "Zid prizemlja";
            // Setting Naziv writes to the database at once; no separate save call is made.
            Assert.Equal("Zid prizemlja", Scalar("SELECT Naziv FROM GradjevniDijelovi WHERE Id = " + gd.Id));

            // "Dodaj sloj" appends a layer; giving it number 1 moves it to the inside.
            Odaberi(gd);
            // A new menu is created here; its handlers act on whatever part and layer the list
            // form currently has selected.
            var menu = new ucGradjevniDijeloviMenu();
            Call(menu, "dodajItem_Click");
            Assert.Equal(5, gd.Slojevi.Count);
            Sloj novi = gd.Slojevi[4];
            // The new layer is made the selected layer before it is renumbered.
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = novi;
            novi.strRedniBroj = "1";
            Assert.Same(novi, gd.Slojevi[0]);
            // After the move, the layers are renumbered 1 to 5 in list order, and the new number
            // is stored in the layer's row.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, gd.Slojevi.Cast<Sloj>().Select(s => s.RedniBroj));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT RedniBroj FROM Slojevi WHERE Id = " + novi.Id)));
            // A number past the last layer puts the layer last.
            novi.strRedniBroj = "9";
            Assert.Same(novi, gd.Slojevi[4]);
            Assert.Equal(5, novi.RedniBroj);

            // Deleting removes the selected part from the zone list and its row from
            // GradjevniDijelovi.
            Call(menu, "obrišiDioItem_Click");
            Assert.DoesNotContain(gd, GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GradjevniDijelovi WHERE Id = " + gd.Id)));
        }

        [Fact]
        public void PonovnoOtvaranje_KrovSKosimIHeterogenimSlojemIIstimU()
        {
            // A roof (its type asks for diffusion) whose fourth layer is a sloped insulation.
            GradjevniDio gd = DodajIzPredloska(2);
            Odaberi(gd);
            Sloj sloj = gd.Slojevi[3];
            // The layer is given material 9 before the sloped insulation is added to it.
            sloj.Materijal = MaterijalCollection.Instance.Find(9);
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = sloj;
            sloj.AddKosaIzolacija();
            // and whose second layer is heterogeneous, of two sub-layers with their thickness.
            Sloj hetero = gd.Slojevi[1];
            hetero.Materijal = MaterijalCollection.Instance.Find(14);
            hetero.AddHeterogeniSloj();
            hetero.AddHeterogeniSloj();
            foreach (HeterogeniSloj podsloj in hetero.HeterogeniSlojevi)
                podsloj.Debljina = 20f;
            // The material ids and the U-value are recorded before the reload, to be compared with
            // the reopened part.
            int[] materijali = gd.Slojevi.Cast<Sloj>().Select(s => s.Materijal.Id).ToArray();
            float u = gd.LogProracunU.U;

            // Reopened as frmMain reopens a project (SharedEvents_ProjectInitializing).
            string baza = ManageDB.DataBasePath;
            ProjektFixture.ZatvoriSucelja();
            Proracuni.ProjectResources.Destroy();
            ManageDB.DataBasePath = baza;
            Proracuni.ProjectResources.InitializeData();
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
            SharedGlobals.Instance.ActiveZona = _projekt.Zona;

            // Find by id returns the reloaded object, not gd, so every assertion below reads data
            // that came back from the file.
            GradjevniDio ponovo = GradjevniDioCollection.Instance.Find(gd.Id);
            Assert.Equal(materijali, ponovo.Slojevi.Cast<Sloj>().Select(s => s.Materijal.Id));
            // The reopened layer must point back to its own part, not to a leftover copy.
            Assert.Same(ponovo, ponovo.Slojevi[3].GradjevniDio);
            Assert.Equal(1, ponovo.Slojevi[3].KoseIzolacije.Count);
            Assert.Equal(2, ponovo.Slojevi[1].HeterogeniSlojevi.Count);
            // The U-value must match to 4 decimal places after the reload.
            Assert.Equal(u, ponovo.LogProracunU.U, 4);
        }

        [Fact]
        public void DodajIzPredloska_StavkaIzbornikaDodajeDioSaSlojevima()
        {
            // The item opens the template dialog (modal); a timer picks "Pod na tlu" in it.
            frmOdabirGradjevnihDijelova odabir = uiGradjevniDijelovi.Instance.FrmOdabirGradjevnihDijelova;
            Timer odgovor = new Timer { Interval = 200 };
            odgovor.Tick += (s, e) =>
            {
                if (!odabir.Visible) return;
                odgovor.Stop();
                // Position 2 is the third template in the dialog's list, which the assertions
                // below identify as "Pod na tlu (XPS 8 cm)".
                odabir.PredlozakGradjevniDijeloviCollectionBindingSource.Position = 2;
                Call(odabir, "btnOdaberi_Click");
            };
            odgovor.Start();
            // PerformClick returns only after the dialog's modal loop ends, which happens once the
            // tick has pressed the select button.
            new ucGradjevniDijeloviMenu().MenuItem.DropDownItems["dodajDioIzPredloškaToolStripMenuItem"].PerformClick();
            odgovor.Dispose();

            GradjevniDio gd = GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona).Last();
            Assert.Equal("Pod na tlu (XPS 8 cm)", gd.Naziv);
            Assert.Equal(new[] { 3, 8, 10, 1 }, gd.Slojevi.Cast<Sloj>().Select(s => s.Materijal.Id));
        }

        [Fact]
        public void ObrisiDio_ZadnjiUPopisu()
        {
            DodajIzPredloska(1);
            // A second part is added so that the one being deleted is the last in the list and
            // another part is left to select.
            GradjevniDio gd = DodajIzPredloska(3);
            Odaberi(gd);
            frmPopisGradjevnihDijelova popis = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            // Subscribing the form's events is what lets the deletion move the selection to
            // another part.
            popis.PrijaviDogadjaje();
            try
            {
                Assert.Same(gd, popis.GradjevniDijeloviCollectionBindingSource.Current);
                Call(new ucGradjevniDijeloviMenu(), "obrišiDioItem_Click");
                Assert.DoesNotContain(gd, GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona));
                // After the deletion, the selection must have moved away from the deleted part.
                Assert.NotSame(gd, popis.SelectedGradjevniDio);
            }
            finally
            {
                // Closing the forms in finally stops the subscribed handlers from reacting to
                // other tests.
                ProjektFixture.ZatvoriSucelja();
            }
        }

        [Fact]
        public void ObrisiDio_SOdabranimSlojem()
        {
            frmPopisGradjevnihDijelova popis = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            // Subscribed before the part is picked, as on the shown form, so the layer grid shows its layers.
            popis.PrijaviDogadjaje();
            try
            {
                DodajIzPredloska(1);
                GradjevniDio gd = DodajIzPredloska(2);
                Odaberi(gd);
                // The user clicks the roof's last layer, then "Obriši građ. dio".
                popis.SlojCollectionBindingSource.Position = 4;
                Call(new ucGradjevniDijeloviMenu(), "obrišiDioItem_Click");
                Assert.DoesNotContain(gd, GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona));
                Assert.NotSame(gd, popis.SelectedGradjevniDio);
                // The layer grid must now be bound to the layers of the newly selected part, not
                // to the deleted part's layers.
                Assert.Same(popis.SelectedGradjevniDio.Slojevi, popis.SlojCollectionBindingSource.DataSource);
            }
            finally
            {
                ProjektFixture.ZatvoriSucelja();
            }
        }

        [Fact]
        public void KosaIzolacija_DodanaUFormiUlaziUU()
        {
            GradjevniDio gd = DodajIzPredloska(2);
            Odaberi(gd);
            Sloj sloj = gd.Slojevi[3];
            sloj.Materijal = MaterijalCollection.Instance.Find(9);
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = sloj;
            frmKoseIzolacije frm = uiGradjevniDijelovi.Instance.FrmKoseIzolacije;
            // The sloped-insulation form is bound to the same layer as the list form before its
            // grid is shown.
            frm.SelectedSloj = sloj;
            Forme.PrikaziGrid(frm, "dgvKoseIzolacije");
            try
            {
                sloj.AddKosaIzolacija();
                // U is read after the insulation is added with its default values, and then
                // compared once area and thickness are set.
                float u = gd.LogProracunU.U;
                sloj.KoseIzolacije[0].Povrsina = 10f;
                sloj.KoseIzolacije[0].Debljina2 = 20f;
                // The entered sloped insulation must lower the part's U-value.
                Assert.True(gd.LogProracunU.U < u);
            }
            finally
            {
                ProjektFixture.ZatvoriSucelja();
            }
        }

        [Fact]
        public void HeterogeniSloj_DvaPodslojaUFormiDajuR()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            Odaberi(gd);
            Sloj sloj = gd.Slojevi[1];
            sloj.Materijal = MaterijalCollection.Instance.Find(14);
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = sloj;
            frmHeterogeniSlojevi frm = uiGradjevniDijelovi.Instance.FrmHeterogeniSlojevi;
            frm.SelectedSloj = sloj;
            Forme.PrikaziGrid(frm, "dgvHeterogeniSlojevi");
            try
            {
                // AddHeterogeniSloj returns true when the sub-layer is added; two are added so the
                // shares can split 50/50.
                Assert.True(sloj.AddHeterogeniSloj());
                Assert.True(sloj.AddHeterogeniSloj());
                float r = sloj.R;
                foreach (HeterogeniSloj podsloj in sloj.HeterogeniSlojevi)
                {
                    podsloj.Udio = 50f;
                    podsloj.Debljina = 25f;
                }
                // Changing the sub-layers' shares and thicknesses must change the layer's R.
                Assert.NotEqual(r, sloj.R);
            }
            finally
            {
                ProjektFixture.ZatvoriSucelja();
            }
        }

        [Fact]
        public void Materijali_OdabirMaterijalaIDebljine()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            // The third layer of template 1 has material 7 and a thickness of 10, as the
            // assertions below confirm.
            Sloj sloj = gd.Slojevi[2];
            float u = gd.LogProracunU.U;

            FrmMaterijali frm = uiGradjevniDijelovi.Instance.FrmMaterijali;
            frm.SelectedSloj = sloj;
            WhileShown(frm, () =>
            {
                // The decimal separator is replaced before comparing, so the check passes whether
                // the culture prints "10.000" or "10,000".
                Assert.Equal("10,000", Find<TextBox>(frm, "txtDebljina").Text.Replace('.', ','));
                ListBox grupe = Find<ListBox>(frm, "lstGrupe");
                grupe.SelectedItem = GrupaMaterijalaCollection.Instance.Find(3);
                DataGridView dgv = Find<DataGridView>(frm, "dgvMaterijali");
                // Group 3 is expected to list four materials; the row bound to material 6 is made
                // current.
                Assert.Equal(4, dgv.Rows.Count);
                dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().Single(r => ((Materijal)r.DataBoundItem).Id == 6).Cells[0];

                // An empty thickness is refused and the layer keeps what it had.
                Find<TextBox>(frm, "txtDebljina").Text = "";
                Call(frm, "btnOdaberi_Click");
                Assert.NotEqual("", Find<Label>(frm, "lblPoruka").Text);
                Assert.Equal(7, sloj.Materijal.Id);

                // ToString uses the current culture, so the form parses the text in the same
                // culture it was written in.
                Find<TextBox>(frm, "txtDebljina").Text = (12.5f).ToString();
                Call(frm, "btnOdaberi_Click");
            });

            // These values are checked after the form has closed, once the selection has been
            // written to the layer and to its row.
            Assert.Equal(6, sloj.Materijal.Id);
            Assert.Equal(12.5f, sloj.Debljina);
            Assert.Equal(6L, Convert.ToInt64(Scalar("SELECT IdMaterijali FROM Slojevi WHERE Id = " + sloj.Id)));
            Assert.True(gd.LogProracunU.U < u);
        }

        [Fact]
        public void ProracunU_ZidIzPredloska()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            // RT = Rsi + Σ d/λ + Rse = 0,13 + 0,02/1,0 + 0,25/0,48 + 0,10/0,04 + 0,01/1,0 + 0,04
            double rt = 0.13 + 0.02 / 1.0 + 0.25 / 0.48 + 0.10 / 0.04 + 0.01 / 1.0 + 0.04;
            Assert.Equal(1 / rt, gd.LogProracunU.U, 3);

            Odaberi(gd);
            frmProracunU frm = uiGradjevniDijelovi.Instance.FrmProracunU;
            Modalno(FormeZaPrikaz.GradjevniDijelovi_FrmProracunU, frm, () =>
            {
                DataGridView dgv = Find<DataGridView>(frm, "dgvProracunU");
                // Row 1 of the calculation grid is the second layer, the hollow brick block.
                Assert.Equal("Šuplji opečni blok", dgv.Rows[1].Cells[0].Value);
                Assert.Contains(gd.LogProracunU.strProracunU3, Find<Label>(frm, "lblUMax").Text);
            });

            // Air cavities through the insulation (level 2, ΔU'' = 0,04) add ΔU''·(R1/RT)² to U.
            float u = gd.LogProracunU.U;
            // The insulation is the third layer, with R1 = 0,10 / 0,04 = 2,5. The correction is
            // then 0,04 · (2,5 / 3,2208)² ≈ 0,0241, which is added to U.
            gd.Slojevi[2].ChkAirGapsBool = true;
            gd.ZracnaSupljinaSlika = ZracnaSupljinaSlikaCollection.Instance.Find(3);
            Assert.Equal(u + 0.04 * Math.Pow(2.5 / rt, 2), gd.LogProracunU.U, 3);
            // The chosen air-gap picture is stored as the part's IdZracneSupljineSlike.
            Assert.Equal(3L, Convert.ToInt64(Scalar("SELECT IdZracneSupljineSlike FROM GradjevniDijelovi WHERE Id = " + gd.Id)));
        }

        [Fact]
        public void ProracunU_EpsilonUkljucen_PlosniOtporiIzTablice()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            // With ε the surface resistances come from hro at the inside and the monthly outside
            // temperatures, each looked up by its whole degree.
            gd.strChkEpsilon = "Da";
            float u = gd.LogProracunU.U;
            // Only the result's range is checked here: U must be positive and a valid number.
            Assert.True(u > 0 && SharedGlobals.NumberIsValid(u));
        }

        [Fact]
        public void DinamickeKarakteristike_PlosnaMasa()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            Odaberi(gd);
            frmDinamickeKarakteristike frm = uiGradjevniDijelovi.Instance.FrmDinamickeKarakteristike;
            Modalno(FormeZaPrikaz.GradjevniDijelovi_FrmDinamickeKarakteristike, frm, () =>
            {
                // m' = Σ ρ·d = 1800·0,02 + 1200·0,25 + 20·0,10 + 1800·0,01 = 356 kg/m²
                DataGridView dgv = Find<DataGridView>(frm, "dgvDinK");
                // The last grid row holds the total; 356 is formatted with "0.00" in the current
                // culture, so the expected text matches the grid's separator.
                Assert.Equal((356.0).ToString("0.00"), dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value);
                Assert.Contains(gd.LogProracunDinK.strU, Find<Label>(frm, "lblUMax").Text);
            });
        }

        [Fact]
        public void ProracunDifuzije_RezultatIGrafTemperature()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            Odaberi(gd);
            frmProracunDifuzije frm = uiGradjevniDijelovi.Instance.FrmProracunDifuzije;
            WhileShown(frm, () =>
            {
                // The form's labels must show the same texts as the part's diffusion calculation.
                Assert.Equal(gd.LogProracunDifuzije.Zadovoljava, Find<Label>(frm, "lblZadovoljava").Text);
                Assert.Equal(gd.LogProracunDifuzije.StrIzracunatiFRsi, Find<Label>(frm, "lblIzracunatiFRsi").Text);
                // The grid must hold at least 12 rows, and the temperature graph must have been
                // drawn when the form was shown.
                Assert.True(Find<DataGridView>(frm, "dgvDifuzija").Rows.Count >= 12);
                Assert.NotNull(Find<PictureBox>(frm, "pboxTemperature").Image);
            });
        }

        [Fact]
        public void ProracunDifuzije_TlakIzmedjuDvijeKondenzacijeNaPravcu()
        {
            // From the inside: plaster 2 cm, mineral wool 20 cm, concrete 1 cm, mineral wool 2 cm,
            // bitumen sheet 1 cm. In January vapour condenses at the concrete and at the bitumen,
            // and between the two the pressure falls along a straight line in s_d.
            GradjevniDio gd = DodajIzPredloska(1);
            Odaberi(gd);
            // Template 1 has four layers, so this adds the fifth layer that the loop below needs.
            Call(new ucGradjevniDijeloviMenu(), "dodajItem_Click");
            int[] materijali = { 2, 6, 1, 6, 10 };
            float[] debljine = { 2f, 20f, 1f, 2f, 1f };
            for (int i = 0; i < 5; i++)
            {
                gd.Slojevi[i].Materijal = MaterijalCollection.Instance.Find(materijali[i]);
                // Each thickness is in the same unit as the template's layers (the comment above
                // gives them in cm).
                gd.Slojevi[i].Debljina = debljine[i];
            }

            // Rows from the outside: outside air, Rse, bitumen, the two 1 cm parts of the outer
            // wool, concrete; each with the pressure at its inner face.
            DataTable ic = gd.LogProracunDifuzije.DohvatiICTableByMonth(MjesecCollection.Instance.Find(1));
            Func<int, string, double> v = (red, stupac) => Convert.ToDouble(ic.Rows[red][stupac]);
            Assert.Equal("Bitumenska traka", ic.Rows[2]["NazivMaterijala"]);
            Assert.Equal("Armirani beton", ic.Rows[5]["NazivMaterijala"]);
            // Psat equals P at the bitumen row and at the concrete row, which marks condensation
            // on both faces.
            Assert.Equal(v(2, "Psat"), v(2, "P"), 3);
            Assert.Equal(v(5, "Psat"), v(5, "P"), 3);
            double sd = v(3, "Sdc") + v(4, "Sdc") + v(5, "Sdc");
            // The slope is the pressure rise per unit of s_d between the two condensation faces,
            // where sd sums the Sdc of the three rows that follow the bitumen row.
            double nagib = (v(5, "P") - v(2, "P")) / sd;
            // The first wool row must lie on the line within 0,05, at the s_d of that row alone.
            Assert.Equal(v(2, "P") + nagib * v(3, "Sdc"), v(3, "P"), 0.05);
            // The second wool row must lie on the line within 0,05, at the summed s_d of both wool
            // rows.
            Assert.Equal(v(2, "P") + nagib * (v(3, "Sdc") + v(4, "Sdc")), v(4, "P"), 0.05);
        }

        [Fact]
        public void Popis_StupciPokazujuSvojaSvojstvaNakonOdabiraDrugeVrste()
        {
            frmPopisGradjevnihDijelova popis = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            DataGridView dgv = Forme.PrikaziGrid(popis, "dgvGradjevniDijelovi");
            try
            {
                // A wall, then a roof: selecting the roof shows other properties (Browsable).
                DodajIzPredloska(1);
                DodajIzPredloska(2);
                dgv.Refresh();
                Application.DoEvents();
                // Each part in the zone, including those from earlier tests, must have one grid
                // row.
                Assert.Equal(GradjevniDioCollection.Instance.GetListByZone(_projekt.Zona).Count, dgv.Rows.Count);
                foreach (DataGridViewRow row in dgv.Rows)
                    foreach (DataGridViewColumn col in dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName != ""))
                        Assert.Equal(typeof(GradjevniDio).GetProperty(col.DataPropertyName).GetValue(row.DataBoundItem), row.Cells[col.Index].Value);
            }
            finally
            {
                ProjektFixture.ZatvoriSucelja();
            }
        }

        private static DataGridViewCell Celija(DataGridView dgv, object item)
        {
            // Rows are matched by reference to the bound object; Single throws unless exactly one
            // row shows item.
            return dgv.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == item).Cells[0];
        }

        [Fact]
        public void Popis_OdDijelaSViseSlojevaNaDioSManje()
        {
            frmPopisGradjevnihDijelova popis = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            DataGridView dijelovi = Forme.PrikaziGrid(popis, "dgvGradjevniDijelovi");
            try
            {
                // A roof of 5 layers with its last layer selected, then a wall of 4.
                GradjevniDio krov = DodajIzPredloska(2);
                GradjevniDio zid = DodajIzPredloska(1);
                DataGridView slojevi = Find<DataGridView>(popis, "dgvSlojevi");
                // Setting CurrentCell selects a part the way a click on its row does.
                dijelovi.CurrentCell = Celija(dijelovi, krov);
                slojevi.CurrentCell = slojevi.Rows[4].Cells[0];
                dijelovi.CurrentCell = Celija(dijelovi, zid);
                Assert.Same(zid, popis.SelectedGradjevniDio);
                // The layer grid must rebind to the wall's four layers, even though row 4 was
                // current in the roof's grid.
                Assert.Equal(4, slojevi.Rows.Count);
            }
            finally
            {
                ProjektFixture.ZatvoriSucelja();
            }
        }

        [Fact]
        public void ProracunUIDinamickeKarakteristike_PokazujuOdabraniDio()
        {
            frmPopisGradjevnihDijelova popis = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            DataGridView dijelovi = Forme.PrikaziGrid(popis, "dgvGradjevniDijelovi");
            try
            {
                GradjevniDio krov = DodajIzPredloska(2);
                GradjevniDio zid = DodajIzPredloska(1);
                // Each dialog is opened for the roof, then for the wall.
                foreach (GradjevniDio gd in new[] { krov, zid })
                {
                    // Each dialog is opened only after the part's row has been made current in the
                    // grid.
                    dijelovi.CurrentCell = Celija(dijelovi, gd);
                    frmProracunU u = uiGradjevniDijelovi.Instance.FrmProracunU;
                    Modalno(FormeZaPrikaz.GradjevniDijelovi_FrmProracunU, u, () =>
                        Assert.StartsWith("U = " + gd.LogProracunU.strProracunU3 + " ", Find<Label>(u, "lblUMax").Text));
                    frmDinamickeKarakteristike dinK = uiGradjevniDijelovi.Instance.FrmDinamickeKarakteristike;
                    Modalno(FormeZaPrikaz.GradjevniDijelovi_FrmDinamickeKarakteristike, dinK, () =>
                        Assert.Equal(gd.Naziv, Find<Label>(dinK, "lblGradjevniDio").Text));
                }
            }
            finally
            {
                ProjektFixture.ZatvoriSucelja();
            }
        }

        [Fact]
        public void KosaIzolacijaIHeterogeniSloj_DodajuSeSloju()
        {
            GradjevniDio gd = DodajIzPredloska(2);
            Odaberi(gd);
            Sloj sloj = gd.Slojevi[3];
            sloj.Materijal = MaterijalCollection.Instance.Find(9);
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = sloj;

            sloj.AddKosaIzolacija();
            // A new sloped insulation takes the first slope type in the collection and gets its
            // own row in KoseIzolacije.
            Assert.Same(TipKosineCollection.Instance[0], sloj.KoseIzolacije[0].TipKosine);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM KoseIzolacije WHERE IdSlojevi = " + sloj.Id)));

            Sloj hetero = gd.Slojevi[1];
            hetero.Materijal = MaterijalCollection.Instance.Find(14);
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = hetero;
            Assert.True(hetero.AddHeterogeniSloj());
            Assert.Equal(1, hetero.HeterogeniSlojevi.Count);
            // The in-memory count of sub-layers must equal the number of HeterogeniSlojevi rows
            // for that layer.
            Assert.Equal((long)hetero.HeterogeniSlojevi.Count, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM HeterogeniSlojevi WHERE IdSlojevi = " + hetero.Id)));
        }

        private static byte[] Png(System.Drawing.Image slika)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // The image is saved to memory as PNG, so two images can be compared byte by byte
                // with Assert.Equal.
                slika.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        [Fact]
        public void ProracunDifuzije_OdabraniMjesec_GrafNakonPromjeneRazredaVlaznosti()
        {
            GradjevniDio gd = DodajIzPredloska(1);
            Odaberi(gd);
            frmProracunDifuzije frm = uiGradjevniDijelovi.Instance.FrmProracunDifuzije;
            WhileShown(frm, () =>
            {
                // July chosen, then another humidity class: the temperature graph is still July's.
                Find<RadioButton>(frm, "radioMjesec7").Checked = true;
                ComboBox razred = Find<ComboBox>(frm, "cmbTipPovrsinskeVlaznosti");
                // Modulo moves to the next humidity class, wrapping from the last entry back to
                // the first.
                razred.SelectedIndex = (razred.SelectedIndex + 1) % razred.Items.Count;
                PictureBox graf = Find<PictureBox>(frm, "pboxTemperature");
                // The shown graph must be byte-equal to a fresh drawing for month 7 and must
                // differ from the drawing for month 1.
                Assert.Equal(Png(gd.LogProracunDifuzije.Drawing_Slojevi2D(graf.Width, graf.Height, 7)), Png(graf.Image));
                Assert.NotEqual(Png(gd.LogProracunDifuzije.Drawing_Slojevi2D(graf.Width, graf.Height, 1)), Png(graf.Image));
            });
        }

        [Fact]
        public void UvozMaterijala_DvaProjektaSRazlicitimMaterijalomIstogIda()
        {
            // Two projects made elsewhere, each with its own user material under the same id, used
            // by a layer: after the import each layer still names its own material.
            int id = Settings.Instance.MinKorisnickiMaterijalId + 5;
            string[] nazivi = { "Uvoz A", "Uvoz B" };
            List<FileInfo> projekti = nazivi.Select(naziv =>
            {
                string datoteka = Path.Combine(Path.GetTempPath(), "ec-" + Guid.NewGuid().ToString("N") + ".ecp");
                // Each project starts as a copy of the template database, with a random name in
                // the temp folder.
                File.Copy(ManageDB.TemplateDB.DataBasePath, datoteka);
                AccessDB db = new AccessDB(datoteka);
                // Both projects insert a material under the same id but with a different name, and
                // a layer with Id 1 that uses it.
                ManageDB.ExecuteNonQuery("INSERT INTO Materijali (Id, RedniBroj, NazivMaterijala, Lambda) VALUES (" + id + ", " + id + ", '" + naziv + "', 0.04)", db, true);
                ManageDB.ExecuteNonQuery("INSERT INTO Slojevi (Id, IdMaterijali) VALUES (1, " + id + ")", db, true);
                // The connection is closed before the import, which then opens the file again.
                db.CloseConn();
                return new FileInfo(datoteka);
            }).ToList();
            // The current project connection is kept, to check that the import leaves it in place
            // and to restore it in finally.
            AccessDB projekt = ManageDB.AccessDB;
            try
            {
                Materijal.UveziMaterijaleIzProjekata(projekti, new List<Materijal>());
                Assert.Same(projekt, ManageDB.AccessDB);
                for (int i = 0; i < projekti.Count; i++)
                {
                    AccessDB db = new AccessDB(projekti[i].FullName);
                    // The id is read back from each project file, so it reflects any id the import
                    // wrote into the layer.
                    object idMaterijala = ManageDB.GetScalar("SELECT IdMaterijali FROM Slojevi WHERE Id = 1", db);
                    db.CloseConn();
                    // Each project's layer id must resolve, in the template database, to that
                    // project's own name, so the two imported materials cannot share one id there.
                    Assert.Equal(nazivi[i], ManageDB.GetScalar("SELECT NazivMaterijala FROM Materijali WHERE Id = " + idMaterijala, ManageDB.TemplateDB));
                }
            }
            finally
            {
                ManageDB.AccessDB = projekt;
                // Every user material is deleted from the template database, together with the
                // temp files, so later tests start without the imported materials.
                ManageDB.ExecuteNonQuery("DELETE FROM Materijali WHERE Id >= " + Settings.Instance.MinKorisnickiMaterijalId, ManageDB.TemplateDB, true);
                projekti.ForEach(p => File.Delete(p.FullName));
            }
        }
    }
}
