/*
 * Operations on a building element: copying it into a new element, saving it as a template with
 * newly allocated Ids, checking validity into an error list, showing or hiding properties in the
 * property browser, and reacting to changes in layers and calculations. The copy and the template
 * both walk the element, then each layer, then each layer's sloped insulation and heterogeneous
 * sub-layer entries, creating child objects with the new parent and filling them through
 * PopulateObject. Change handlers mostly forward to the raisers at the end. Every raiser fires
 * only when it has subscribers, GlobalEventsFlag is true and the application is not deserializing,
 * so events are skipped, not queued, while that flag is off.
 */
using Basics;
using System;

namespace Proracuni.GradjevniDijelovi
{
    public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        #region PublicMethods
        /// <summary>
        /// Kopira trenutni gradjevni dio u novi, te ga dodaje u GradjevniDioCollection
        /// </summary>
        public void KopirajGradjevniDio()
        {
            // Property-change notifications on this element stay off for the whole copy and are
            // turned back on only after the new element is in the collection.
            OnPropertyValueChangedEnabled = false;
            GradjevniDio inGradjevniDio = this;
            GradjevniDio outGradjevniDio = new GradjevniDio();

            // Every raiser in this class checks GlobalEventsFlag, so no events fire while the copy
            // is being filled. The finally block turns the flag back on even if copying throws.
            SharedGlobals.Instance.GlobalEventsFlag = false;
            try
            {

            // Leaving out Id keeps the source's Id off the new element.
            string[] excludedProperties = new string[] { "Id" };
            PopulateObject(inGradjevniDio, outGradjevniDio, excludedProperties);
            // The prefix marks the copy, e.g. "Zid" becomes "Kopija Zid".
            outGradjevniDio.Naziv = "Kopija " + outGradjevniDio.Naziv;

            // The copy's own calculation log objects are filled from the source's ones, also
            // without their Id.
            PopulateObject(inGradjevniDio.LogProracunU, outGradjevniDio.LogProracunU, excludedProperties);
            PopulateObject(inGradjevniDio.LogProracunDifuzije, outGradjevniDio.LogProracunDifuzije, excludedProperties);
            PopulateObject(inGradjevniDio.LogProracunDinK, outGradjevniDio.LogProracunDinK, excludedProperties);

            // Layers also leave out IdGradjevniDijelovi, because the new layer gets the copy as
            // its parent through the constructor instead.
            string[] slojExcludedProperties = new string[] { "Id", "IdGradjevniDijelovi" };
            for (int i = 0; i < inGradjevniDio.Slojevi.Count; i++)
            {
                Sloj outSloj = new Sloj(outGradjevniDio);
                PopulateObject(inGradjevniDio.Slojevi[i], outSloj, slojExcludedProperties);
                outGradjevniDio.Slojevi.Add(outSloj);

                // Sloped insulation is copied only when the layer's material has KosiBool set. A
                // layer whose material lacks it gets no KoseIzolacije in the copy, even if the
                // source has some.
                if (inGradjevniDio.Slojevi[i].Materijal.KosiBool && inGradjevniDio.Slojevi[i].KoseIzolacije.Count > 0)
                {
                    for (int k = 0; k < inGradjevniDio.Slojevi[i].KoseIzolacije.Count; k++)
                    {
                        KosaIzolacija koseIzolacije = new KosaIzolacija(outSloj);
                        string[] kosaIzolacijaExcluded = new string[] { "Id", "IdSlojevi" };
                        PopulateObject(inGradjevniDio.Slojevi[i].KoseIzolacije[k], koseIzolacije, kosaIzolacijaExcluded);
                        outSloj.KoseIzolacije.Add(koseIzolacije);
                    }
                    // The error list is refreshed once per layer, after all its sloped insulation
                    // entries are added.
                    outSloj.OnErrorsListChange();
                }

                // Heterogeneous sub-layers are copied only when the material has HeteroBool set
                // and the list is not empty.
                if (inGradjevniDio.Slojevi[i].Materijal.HeteroBool && inGradjevniDio.Slojevi[i].HeterogeniSlojevi.Count > 0)
                {
                    //svi osim zracnog
                    for (int j = 0; j < inGradjevniDio.Slojevi[i].HeterogeniSlojevi.Count; j++)
                    {
                        HeterogeniSloj existingHeteroSloj = inGradjevniDio.Slojevi[i].HeterogeniSlojevi[j];
                        // Air sub-layers (ZrakBool) are skipped. For example, a layer with three
                        // sub-layers, one of them air, gets two in the copy.
                        if (existingHeteroSloj.ZrakBool == false)
                        {
                            HeterogeniSloj outHeterogeniSloj = new HeterogeniSloj(outSloj);
                            string[] heteroSlojExcludedProperties = new string[] { "Id", "IdSlojevi" };
                            PopulateObject(existingHeteroSloj, outHeterogeniSloj, heteroSlojExcludedProperties);
                            outSloj.HeterogeniSlojevi.Add(outHeterogeniSloj);
                        }
                    }
                    outSloj.OnErrorsListChange();
                }
                // Surface mass is updated for every copied layer, whether or not it had any
                // sub-entries.
                outSloj.AzurirajPlosnuMasu();
            }
            
            }
            finally
            {
                SharedGlobals.Instance.GlobalEventsFlag = true;
            }

            // Calculations for the copy run only after the global event flag is back on and the
            // layers are complete.
            outGradjevniDio.AzurirajProracune();

            // The copy joins the shared collection only after its calculations are updated.
            GradjevniDioCollection.Instance.Add(outGradjevniDio);
            OnPropertyValueChangedEnabled = true;
        }

        /// <summary>
        /// Spremi ovaj gradjevni dio kao predlozak
        /// </summary>
        public void SpremiKaoPredlozak()
        {
            // creatingCsv is passed to each GetNextId and PopulateObject call. Its negation sets
            // ChkPredefiniran, so the template is saved as not predefined.
            bool creatingCsv = true;

            OnPropertyValueChangedEnabled = false;
            GradjevniDio inGradjevniDio = this;
            PredlozakGradjevniDio outPredlozakGradjevniDio = new PredlozakGradjevniDio();

            // The template Id is assigned explicitly, so "Id" is left out when populating.
            int nextPredlozakId = PredlozakGradjevniDio.GetNextId(creatingCsv);
            outPredlozakGradjevniDio.Id = nextPredlozakId;
            string[] predlozakGDIgnoreProperties = new string[] { "Id" };

            PopulateObject(inGradjevniDio, outPredlozakGradjevniDio, predlozakGDIgnoreProperties, creatingCsv);
            // The six diffusion settings are copied one by one from LogProracunDifuzije to
            // PredlozakLogProracunDifuzije, not through PopulateObject.
            outPredlozakGradjevniDio.PredlozakLogProracunDifuzije.NacinPovrsinskeVlaznosti = inGradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti;
            outPredlozakGradjevniDio.PredlozakLogProracunDifuzije.IdNaciniPovrsinskeVlaznosti = inGradjevniDio.LogProracunDifuzije.IdNaciniPovrsinskeVlaznosti;
            outPredlozakGradjevniDio.PredlozakLogProracunDifuzije.IdTipoviPovrsinskeVlaznosti = inGradjevniDio.LogProracunDifuzije.IdTipoviPovrsinskeVlaznosti;
            outPredlozakGradjevniDio.PredlozakLogProracunDifuzije.N = inGradjevniDio.LogProracunDifuzije.N;
            outPredlozakGradjevniDio.PredlozakLogProracunDifuzije.G = inGradjevniDio.LogProracunDifuzije.G;
            outPredlozakGradjevniDio.PredlozakLogProracunDifuzije.ChkLightweight = inGradjevniDio.LogProracunDifuzije.ChkLightweight;
            outPredlozakGradjevniDio.ChkPredefiniran = !creatingCsv;

            // The three base Ids are read once, before any layer is created.
            int nextPredlozakSlojId = PredlozakSloj.GetNextId(creatingCsv);
            int nextPredlozakKosaIzolacijaId = PredlozakKosaIzolacija.GetNextId(creatingCsv);
            int nextPredlozakHeterogeniSlojId = PredlozakHeterogeniSloj.GetNextId(creatingCsv);
            
            for (int i = 0; i < inGradjevniDio.Slojevi.Count; i++)
            {
                // The zone link and the template-parent link are left out, because the template
                // layer gets its parent through the constructor.
                string[] predlozakSlojIgnoreProperties = new string[] { "Id", "IdZone", "IdPredlozakGradjevniDijelovi" };
                PredlozakSloj outPredlozakSloj = new PredlozakSloj(outPredlozakGradjevniDio);
                PopulateObject(inGradjevniDio.Slojevi[i], outPredlozakSloj, predlozakSlojIgnoreProperties, creatingCsv);
                // Layer Ids are the base plus the loop index. For example, base 40 and three
                // layers give 40, 41 and 42.
                outPredlozakSloj.Id = nextPredlozakSlojId + i;
                // IdMaterijali is set explicitly after PopulateObject, so the template layer
                // points to the same material as the source layer.
                outPredlozakSloj.IdMaterijali = inGradjevniDio.Slojevi[i].IdMaterijali;

                outPredlozakGradjevniDio.PredlozakSlojevi.Add(outPredlozakSloj);
                               
                //mozda ga uopce nema
                if (inGradjevniDio.Slojevi[i].KoseIzolacije.Count > 0)
                {
                    // The next Id is read once before the layers, and each entry takes the next
                    // value in turn across all layers.
                    for (int j = 0; j < inGradjevniDio.Slojevi[i].KoseIzolacije.Count; j++)
                    {
                        // Unlike the copy, the template takes all sloped insulation entries,
                        // regardless of the material's KosiBool.
                        PredlozakKosaIzolacija outPredlozakKosaIzolacija = new PredlozakKosaIzolacija(outPredlozakSloj);
                        string[] predlozakKosaIzolacijaIgnoreProperties = new string[] { "Id", "IdSlojevi" };
                        PopulateObject(inGradjevniDio.Slojevi[i].KoseIzolacije[j], outPredlozakKosaIzolacija, predlozakKosaIzolacijaIgnoreProperties, creatingCsv);
                        // Post-increment carries the counter across layers. For example, base 7,
                        // two entries in the first layer and one in the second give 7, 8 and 9.
                        outPredlozakKosaIzolacija.Id = nextPredlozakKosaIzolacijaId++;
                        outPredlozakSloj.PredlozakKoseIzolacije.Add(outPredlozakKosaIzolacija);
                    }
                }

                //mozda ga uopce nema
                if (inGradjevniDio.Slojevi[i].HeterogeniSlojevi.Count > 0)
                {
                    // The Id rule is the same as for sloped insulation: a base read once before
                    // the layers, and each sub-layer takes the next value in turn.
                    
                    for (int j = 0; j < inGradjevniDio.Slojevi[i].HeterogeniSlojevi.Count; j++)
                    {
                        // Unlike the copy, air sub-layers are not skipped here, and the material's
                        // HeteroBool is not checked.
                        PredlozakHeterogeniSloj outPredlozakHeterogeniSloj = new PredlozakHeterogeniSloj(outPredlozakSloj);
                        HeterogeniSloj inHeterogeniSloj = inGradjevniDio.Slojevi[i].HeterogeniSlojevi[j];
                        string[] predlozakHeteroSlojIgnoreProperties = new string[] { "Id", "IdSlojevi" };
                        PopulateObject(inHeterogeniSloj, outPredlozakHeterogeniSloj, predlozakHeteroSlojIgnoreProperties, creatingCsv);
                        outPredlozakHeterogeniSloj.Id = nextPredlozakHeterogeniSlojId++;
                        outPredlozakSloj.PredlozakHeterogeniSlojevi.Add(outPredlozakHeterogeniSloj);

                    }
                }
            }

            // Notifications are turned back on before the template is registered through
            // DodajTemplatePredlozak.
            OnPropertyValueChangedEnabled = true;

            outPredlozakGradjevniDio.DodajTemplatePredlozak();
            // The newly created template stays available through the static
            // CurrentlyCreatedPredlozak.
            PredlozakGradjevniDio.CurrentlyCreatedPredlozak = outPredlozakGradjevniDio;
        }
        #endregion

        #region Private logic
        /// <summary>
        /// Definira je li građevni dio definiran ili nije. 
        /// Građevni dio je definiran ako ima barem 1 sloj i površinu veću od 0.
        /// </summary>
        /// <returns>Boolean - je li definiran</returns>
        private bool JeDefiniran()
        {
            bool returnValue = false;
            // A negative Agd also counts as not defined, the same as zero.
            if (Slojevi.Count > 0 && Agd > 0)
            {
                returnValue = true;
            }

            return returnValue;
        }
        #endregion
        #region PUBLIC FUNC
        #region Properties

        /// <summary>
        /// All eight orientation-specific area properties are shown or hidden together, based on
        /// ChkImaOrijentacije of the backing field _vrstaGradjevnogDijela.
        /// </summary>
        private void HandlePovrsinaPropertiesVisibility()
        {
            MakePropertyBrowsable(this, "strAgdI", _vrstaGradjevnogDijela.ChkImaOrijentacije);
            MakePropertyBrowsable(this, "strAgdZ", _vrstaGradjevnogDijela.ChkImaOrijentacije); 
            MakePropertyBrowsable(this, "strAgdS", _vrstaGradjevnogDijela.ChkImaOrijentacije);
            MakePropertyBrowsable(this, "strAgdJ", _vrstaGradjevnogDijela.ChkImaOrijentacije);

            MakePropertyBrowsable(this, "strAgdSI", _vrstaGradjevnogDijela.ChkImaOrijentacije);
            MakePropertyBrowsable(this, "strAgdSZ", _vrstaGradjevnogDijela.ChkImaOrijentacije);
            MakePropertyBrowsable(this, "strAgdJI", _vrstaGradjevnogDijela.ChkImaOrijentacije);
            MakePropertyBrowsable(this, "strAgdJZ", _vrstaGradjevnogDijela.ChkImaOrijentacije);
        }

        /// <summary>
        /// Each property's visibility follows one flag of the building element type. The four
        /// AnnexD properties share ChkAnnexD.
        /// </summary>
        private void HandleOtherPropertiesVisibility()
        {
            MakePropertyBrowsable(this, "strVrstaPokrova", VrstaGradjevnogDijela.KrovoviBool);
            MakePropertyBrowsable(this, "strObrnutiKrovovi", VrstaGradjevnogDijela.ChkAnnexD);
            MakePropertyBrowsable(this, "strGradKolicinaOborina", VrstaGradjevnogDijela.ChkAnnexD);
            MakePropertyBrowsable(this, "strFxFaktor", VrstaGradjevnogDijela.ChkAnnexD);
            MakePropertyBrowsable(this, "strKolicinaKise", VrstaGradjevnogDijela.ChkAnnexD);
            MakePropertyBrowsable(this, "LogProracunU", VrstaGradjevnogDijela.ChkDefiniranjeU);
            // The dynamic characteristics calculation is shown only when the type allows it and
            // the project is not a certificate project.
            MakePropertyBrowsable(this, "LogProracunDinK", VrstaGradjevnogDijela.ChkDinK && Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat == false);
            // strRse and strRsp on the U calculation are mutually exclusive: exactly one is
            // visible, depending on ChkIstakaBool.
            MakePropertyBrowsable(this.LogProracunU, "strRse", !ChkIstakaBool);
            MakePropertyBrowsable(this.LogProracunU, "strRsp", ChkIstakaBool);
        }
        #endregion
        public void HandleVrstaProjektaPropertiesVisibility()
        {
            // Visibility comes from the two global attributes for project type and object type.
            ChangePropertiesVisibility(this, SharedGlobals.Instance.VrstaProjektaVisibleAttribute, SharedGlobals.Instance.VrstaObjektaVisibleAttribute);
        }
        #region Error logic
        /// <summary>
        /// Provjeri ispravnost podataka u objektu po ErrorList validacijama.
        /// GD01 - Građevnom dijelu nije definiran naziv.
        /// GD02 - Građevnom dijelu nije definirana površina.
        /// GD03 - Građevnom dijelu nisu definirani slojevi.
        /// GD04 - U građevnom dijelu postoje slojevi koji nisu ispravno definirani.
        /// GD05 - Proračun prolaska topline U ne zadovoljava.
        /// GD06 - Proračun difuzije (površinska vlažnost) ne zadovoljava.
        /// GD07 - Proračun difuzije (unutarnja kondenzacija) ne zadovoljava.
        /// GD08 - Proračun dinamičkih karakteristika ne zadovoljava.
        /// GD09 - Odabrana vrsta građevnog dijela ne predviđa korištenje heterogenog sloja.
        /// GD10 - Odabrana vrsta građevnog dijela ne predviđa korištenje izolacije u nagibu.
        /// </summary>
        public override void CheckObjectValidity()
        {
            // The base checks run first. Then each GD flag is recomputed from the current state,
            // so a fixed problem clears its flag on the next check.
            base.CheckObjectValidity();
            // Only an empty string activates GD01. A null Naziv does not equal "".
            ErrorList.GetError("GD01").Active = Naziv == "" ? true : false;
            // Only an area of exactly zero activates GD02.
            ErrorList.GetError("GD02").Active = Agd == 0 ? true : false;
            // GD03, GD04 and GD06 to GD08 are never active in certificate projects. GD05, GD09 and
            // GD10 apply to every project type.
            ErrorList.GetError("GD03").Active = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat && Slojevi.Count == 0 ? true : false;
            ErrorList.GetError("GD04").Active = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat && !Slojevi.ProvjeriIspravnostSlojeva() ? true : false;
            ErrorList.GetError("GD05").Active = !LogProracunU.ChkZadovoljava ? true : false;
            ErrorList.GetError("GD06").Active = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat && LogProracunDifuzije.ChkZadovoljavaDifuzija == false ? true : false;
            ErrorList.GetError("GD07").Active = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat && LogProracunDifuzije.VlagaZadovoljava == false ? true : false;
            ErrorList.GetError("GD08").Active = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat && LogProracunDinK.ChkZadovoljavaDinK == false ? true : false;
            // GD09 and GD10 flag sub-entries that already exist in layers when the chosen type
            // does not allow them.
            ErrorList.GetError("GD09").Active = VrstaGradjevnogDijela.ChkHetero == false && Slojevi.CheckIfHeteroExists() ? true : false;
            ErrorList.GetError("GD10").Active = VrstaGradjevnogDijela.ChkKosi == false && Slojevi.CheckIfKosiExists() ? true : false;
            // Source and zone names are rewritten on every error in the list, including those from
            // the base class, so a rename or zone change shows on the next check.
            foreach (CustomError customErr in ErrorList.Lista)
            {
                customErr.ErrorSource = Naziv;
                customErr.NazivZone = Zona.NazivZone;
            }
        }

        /// <summary>
        /// Definiranje vrste i razine svake greške koja se može pojaviti na ovom objektu.
        /// </summary>
        protected override void InitializeErrorList()
        {
            // The codes registered here are the ones CheckObjectValidity looks up by name, so the
            // two lists must stay in step.
            base.InitializeErrorList();
            // Missing name, area or layers are errors. Calculation results and disallowed layer
            // kinds are only warnings.
            ErrorList.AddError("GD01", "Građevnom dijelu nije definiran naziv!", Naziv, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("GD02", "Građevnom dijelu nije definirana površina!", Naziv, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("GD03", "Građevnom dijelu nisu definirani slojevi!", Naziv, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("GD04", "U građevnom dijelu postoje slojevi koji nisu ispravno definirani!", Naziv, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("GD05", "Proračun prolaska topline U građevnog dijela ne zadovoljava!", Naziv, this, CustomErrorType.Warning, Zona.NazivZone);
            ErrorList.AddError("GD06", "Proračun difuzije (površinska vlažnost) građevnog dijela ne zadovoljava", Naziv, this, CustomErrorType.Warning, Zona.NazivZone);
            ErrorList.AddError("GD07", "Proračun difuzije (unutarnja kondenzacija) građevnog dijela ne zadovoljava!", Naziv, this, CustomErrorType.Warning, Zona.NazivZone);
            ErrorList.AddError("GD08", "Proračun dinamičkih karakteristika građevnog dijela ne zadovoljava!", Naziv, this, CustomErrorType.Warning, Zona.NazivZone);
            ErrorList.AddError("GD09", "Odabrana vrsta građevnog dijela ne predviđa korištenje heterogenog sloja!", Naziv, this, CustomErrorType.Warning, Zona.NazivZone);
            ErrorList.AddError("GD10", "Odabrana vrsta građevnog dijela ne predviđa korištenje izolacije u nagibu!", Naziv, this, CustomErrorType.Warning, Zona.NazivZone);
        }
        #endregion

        #region Events

        /// <summary>
        /// Surface mass and resistance are updated before U, and the error list is refreshed last,
        /// so GD05 sees the new U result.
        /// </summary>
        private void GradjevniDio_ProracunChange(object sender, EventArgs e)
        {
            LogProracunU.AzurirajPlosnuMasu();
            LogProracunU.AzurirajOtporGradjevnogDijela();
            LogProracunU.AzurirajU();
            OnErrorsListChange();
        }

        /// <summary>
        /// Layer reordering, thermal resistance changes and the fastener, air cavity, beam and
        /// inverted-roof calculation handlers below are all forwarded as ProracunChange.
        /// </summary>
        private void Slojevi_RedoslijedChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        /// <summary>
        /// A user-entered U change is forwarded as a general property value change.
        /// </summary>
        private void GradjevniDio_KorisnickiUChanged(object sender, EventArgs e)
        {
            OnPropertyValueChanged();
        }

        private void Slojevi_ToplinskiOtporChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void Slojevi_VisualChange(object sender, EventArgs e)
        {
            OnVisualChange();
        }
        /// <summary>
        /// Only surface mass is updated here. The error list is not refreshed.
        /// </summary>
        private void Slojevi_PlosnaMasaChanged(object sender, EventArgs e)
        {
            LogProracunU.AzurirajPlosnuMasu();
        }

        private void GradjevniDio_PovrsinaChanged(object sender, EventArgs e)
        {
            // The area is recomputed first, so the error refresh that follows checks GD02 against
            // the new Agd.
            Agd = IzracunAgd();
            OnErrorsListChange();
        }

        private void Slojevi_DebljinaChanged(object sender, EventArgs e)
        {
            AzurirajDebljinu();
        }

        private void Slojevi_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }

        /// <summary>
        /// Flags are recomputed before ErrorsListChanged is raised, so listeners read the current
        /// error state.
        /// </summary>
        private void GradjevniDio_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        /// <summary>
        /// Layer collection and diffusion changes only refresh the error list, because GD03, GD04,
        /// GD06 and GD07 depend on them.
        /// </summary>
        private void GradjevniDio_SlojCollectionChanged(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }

        private void GradjevniDio_ProracunDifuzijeChanged(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }

        private void GradjevniDio_ProracunPricvrsnicaChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void GradjevniDio_ProracunZracnihSupljinaChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void GradjevniDio_ProracunNosacaChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void GradjevniDio_ProracunObrnutihKrovovaChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        /// <summary>
        /// Changing the type overwrites these four values with the defaults of the newly selected
        /// type.
        /// </summary>
        private void GradjevniDio_VrstaGradjevnogDijelaChanged(object sender, EventArgs e)
        {
            ChkTransmisijskiSelected = VrstaGradjevnogDijela.ChkHdUkljucen;
            ChkOplosjeBool = VrstaGradjevnogDijela.ChkPripadaOplosju;
            KutNagiba = VrstaGradjevnogDijela.KutNagiba;
            ChkIzostavljenIzSolarnihBool = VrstaGradjevnogDijela.ChkIzostavljenIzSolarnih;
        }

        /// <summary>
        /// A change of the project's object type is forwarded as a calculation change.
        /// </summary>
        private void logNewProject_VrstaObjektaChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }
        #endregion


        public event EventHandler VisualChange;
        /// <summary>
        /// RefreshVisual defaults to false. The layer handler above passes no value.
        /// </summary>
        private void OnVisualChange(bool refresh = false)
        {
            var args = new VisualChangeEventArgs();
            args.RefreshVisual = refresh;
            if (VisualChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                VisualChange(this, args);
        }

        public event EventHandler ProracunChange;
        private void OnProracunChange()
        {
            // Like the other raisers below, this one passes null event args and fires only when it
            // has subscribers, GlobalEventsFlag is true and the application is not deserializing.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                ProracunChange(this, null);
        }

		public event EventHandler GradjevniDioPropertiesChanged;
        private void OnGradjevniDioPropertiesChanged()
        {
            if (GradjevniDioPropertiesChanged != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
			{
				GradjevniDioPropertiesChanged(this, null);
			}
        }

		public event EventHandler PovrsinaChanged;
        private void OnPovrsinaChanged()
        {
            if (PovrsinaChanged != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
			{
				PovrsinaChanged(this, null);
			}
        }

        public event EventHandler TransmisijskiSelectedChanged;
        private void OnTransmisijskiSelectedChanged()
        { 
            if (TransmisijskiSelectedChanged != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
			{
                TransmisijskiSelectedChanged(this, null);
            }
        }

		public event EventHandler VrstaGradjevnogDijelaChanged;
        private void OnVrstaGradjevnogDijelaChanged()
        {
			// The args carry this element, so subscribers can tell which element changed type.
			VrstaGradjevnogDijelaChangedEventArgs args = new VrstaGradjevnogDijelaChangedEventArgs();
			args.GradjevniDio = this;
			if (VrstaGradjevnogDijelaChanged != null 
                && SharedGlobals.Instance.GlobalEventsFlag == true 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
			{
				VrstaGradjevnogDijelaChanged(this, args);
			}
        }

		public event EventHandler ZonaChanged;
        private void OnZonaChanged()
        {
            // The changed element travels in args.o.
            GeneralObjectChangedEventArgs args = new GeneralObjectChangedEventArgs();
            args.o = this;
			if (ZonaChanged != null 
                && SharedGlobals.Instance.GlobalEventsFlag == true 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
			{
				ZonaChanged(this, args);
			}
        }

        public event EventHandler PlostinaGradjevnoDijelaProceljaChanged;      
        private void OnPlostinaGradjevnogDijelaProceljaChanged()
        {
            if (PlostinaGradjevnoDijelaProceljaChanged != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
            {
                PlostinaGradjevnoDijelaProceljaChanged(this, null);
            }
        }

        public event EventHandler ChkOplosjeChanged;
        private void OnChkOplosjeChanged()
        {
            if (ChkOplosjeChanged != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
            {
                ChkOplosjeChanged(this, null);
            }
        }

        public event EventHandler ProracunDifuzijeChanged;
        /// <summary>
        /// Unlike the other raisers, this one is public, so code outside the class can raise
        /// ProracunDifuzijeChanged.
        /// </summary>
        public void OnProracunDifuzijeChanged()
        {
            if (ProracunDifuzijeChanged != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
            {
                ProracunDifuzijeChanged(this, null);
            }
        }

        public event EventHandler SlojAdded;
        /// <summary>
        /// Like SlojRemoved below, this raiser sends no details about the layer.
        /// </summary>
        private void OnSlojAdded()
        {
            if (SlojAdded != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
            {
                SlojAdded(this, null);
            }
        }

        public event EventHandler SlojRemoved;
        private void OnSlojRemoved()
        {
            if (SlojRemoved != null && SharedGlobals.Instance.GlobalEventsFlag 
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
            {
                SlojRemoved(this, null);
            }
        }
        #endregion
    }
}
