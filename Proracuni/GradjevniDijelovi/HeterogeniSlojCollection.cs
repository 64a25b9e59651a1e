using System;
using System.Collections.Generic;
using Basics;
using System.Windows.Forms;
using DataBase;
using System.Data.Common;
using Proracuni.Materijali;
using System.ComponentModel;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Custom kolekcija koja sadržava sve podslojeve jednog heterogenog sloja.
    /// </summary>
    public class HeterogeniSlojCollection: Basics.Collection
    {
        /// <summary>
        /// Polje referentnog tipa Sloj
        /// </summary>
        private Sloj _sloj;

        /// <summary>
        /// Default konstruktor, parametri se učitavaju iz baze selektiranjem svih slojeva iz baze.
        /// </summary>
        public HeterogeniSlojCollection()
        {
            // Sets ChildObject to this collection before any rows are added, as the other
            // constructor also does.
            base.ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM HeterogeniSlojevi");
            while (dr.Read())
            {
                // Each row of HeterogeniSlojevi becomes one sub-layer and goes through Add, so its
                // child events are wired as it is loaded.
                HeterogeniSloj h = new HeterogeniSloj(dr);
                Add(h);
            }
            dr.Close();
            // The CollectionChanged handler is attached only after the loading loop, so loading
            // never triggers the air gap refresh in that handler.
            SubscribeEvents();
        }

        /// <summary>
        /// Konstruktor koji dodaje u kolekciju sve podslojeve određenog sloja.
        /// </summary>
        /// <param name="sloj">Referenca na sloj čije podslojeve treba dodati u kolekciju</param>
        public HeterogeniSlojCollection(Sloj sloj)
        {
            base.ChildObject = this;
            _sloj = sloj;
            // Loads only the sub-layers whose IdSlojevi matches the given layer. The layer is kept
            // in _sloj so that new sub-layers and air gaps can be created for it.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM HeterogeniSlojevi WHERE IdSlojevi='" + sloj.Id + "'");
            while (dr.Read())
            {
                HeterogeniSloj h = new HeterogeniSloj(dr);
                Add(h);
            }
            dr.Close();
            SubscribeEvents();
        }

        /// <summary>
        /// Dispose metoda koja eliminira event subscription i deleta sve pod objekte.
        /// </summary>
        public override void Dispose()
        {
            // Handlers come off first and the list is cleared last, so clearing does not run the
            // air gap refresh or raise events to the parent.
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
        }

        /// <summary>
        /// Metoda koja subscribe eventove na koje ova kolekcija reagira.
        /// </summary>
        private void SubscribeEvents()
        {
            base.CollectionChanged += new EventHandler(HeterogeniSlojCollection_CollectionChanged);
        }

        /// <summary>
        /// Metoda koja unsubscribe eventove na koje ova kolekcija reagira.
        /// </summary>
        private void UnsubscribeEvents()
        {
            base.CollectionChanged -= new EventHandler(HeterogeniSlojCollection_CollectionChanged);
            foreach (HeterogeniSloj h in this)
            {
                h.DebljinaChanged -= new EventHandler(HeterogeniSlojCollection_DebljinaChange);
                h.UdioChange -= new EventHandler(HeterogeniSlojCollection_UdioChange);
                h.PlosnaMasaChanged -= new EventHandler(HeterogeniSlojCollection_PlosnaMasaChange);
            }

        }

        /// <summary>
        /// Metoda koja vraća referencu na sloj koji sadržava kolekciju
        /// </summary>
        [Browsable(false)]
        public Sloj Sloj
        {
            get { return _sloj; }
        }

        /// <summary>
        /// Definiciju metode je naslijedio od klase Collection.
        /// Ne izvršava nikakvu aktivnost.
        /// </summary>
        public override void Add()
        {

        }

        /// <summary>
        /// Dodavanje objekata HeterogeniSloj u kolekciju
        /// </summary>
        /// <param name="o">Objekt koji se dodaje.</param>
        public override void Add(object o)
        {
            (o as HeterogeniSloj).DebljinaChanged += new EventHandler(HeterogeniSlojCollection_DebljinaChange);
            (o as HeterogeniSloj).UdioChange += new EventHandler(HeterogeniSlojCollection_UdioChange);
            (o as HeterogeniSloj).ProracunChanged += new EventHandler(HeterogeniSlojCollection_ProracunChanged);
            (o as HeterogeniSloj).PlosnaMasaChanged += new EventHandler(HeterogeniSlojCollection_PlosnaMasaChange);
            (o as HeterogeniSloj).ErrorsListChanged += new EventHandler(HeterogeniSlojCollection_ErrorsListChanged);
            
            // The child handlers are attached before the item is inserted. After insertion the
            // parent gets MaxDebljinaChange first and VisualChange second.
            base.Add(o);
            this.OnMaxDebljinaChange();
            this.OnVisualChange();
        }

        /// <summary>
        /// Brisanje objekta HeterogeniSloj iz kolekcije
        /// </summary>
        /// <param name="o">Objekt koji se briše.</param>
        public override void Remove(object o)
        {
            // A null argument does nothing. ObrisiPodslojZraka passes null when there is no air
            // sub-layer, and this check makes that a no-op.
            if (o != null)
            {
                (o as HeterogeniSloj).DebljinaChanged -= new EventHandler(HeterogeniSlojCollection_DebljinaChange);
                (o as HeterogeniSloj).UdioChange -= new EventHandler(HeterogeniSlojCollection_UdioChange);
                (o as HeterogeniSloj).PlosnaMasaChanged -= new EventHandler(HeterogeniSlojCollection_PlosnaMasaChange);
                (o as HeterogeniSloj).ProracunChanged -= new EventHandler(HeterogeniSlojCollection_ProracunChanged);
                (o as HeterogeniSloj).ErrorsListChanged -= new EventHandler(HeterogeniSlojCollection_ErrorsListChanged);
                
                base.Remove(o);
                this.OnMaxDebljinaChange();
                this.OnVisualChange();
            }
        }

        /// <summary>
        /// Vraća referencu na objekt na određenoj poziciji u kolekciji.
        /// </summary>
        /// <param name="index">Lokacija u kolekciji s koje treba vratiti referencu.</param>
        /// <returns></returns>
        public HeterogeniSloj this[int index]
        {
            get { return base[index] as HeterogeniSloj; }
        }

        /// <summary>
        /// Metoda koja traži u kolekciji slojeva podsloj koji ima određeni primary key.
        /// </summary>
        /// <param name="PrimaryKeyValue">Vrijednost primarnog ključa po kojem treba naći objekt u kolekciji.</param>
        /// <returns></returns>
        public HeterogeniSloj Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as HeterogeniSloj;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji slojeva podsloj koji ima određenu vrijednost 
        /// određenog parametra.
        /// </summary>
        /// <param name="ColumnName">Ime parametra objekta.</param>
        /// <param name="ColumnValue">Vrijednost parametra po kojem treba naći objekt.</param>
        /// <returns></returns>
        public HeterogeniSloj Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as HeterogeniSloj;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji slojeva podsloj koji ima određene vrijednosti 
        /// određenih parametara.
        /// </summary>
        /// <param name="ColumnNames">Imena parametara objekta.</param>
        /// <param name="ColumnValues">Vrijednosti parametara po kojima treba naći objekt.</param>
        /// <returns></returns>
        public HeterogeniSloj Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as HeterogeniSloj;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji podsloj s određenim Id-om.
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HeterogeniSloj Find(int Id)
        {
            foreach (HeterogeniSloj a in this)
            {
                if (a.Id == Id)
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// Metoda koja dodaje podsloj, a ako nema mogućnosti dodavanja vraća NULL.
        /// </summary>
        /// <returns>Podsloj koji je dodan, a ako nije dodan vraća NULL</returns>
        public HeterogeniSloj AddHeterogeniPodsloj()
        {
            HeterogeniSloj podsloj = null;
            // At most two sub-layers can be added here. A third position is left for the air
            // sub-layer that OsvjeziPodslojZraka manages. Returns null when two or more already
            // exist.
            if (this.Count < 2)
            {
                podsloj = new HeterogeniSloj(this.Sloj);
                this.Add(podsloj);
            }
            return podsloj;
        }

        /// <summary>
        /// Dodavanje ili brisanje podslojeva koji su zrak.
        /// </summary>
        private void OsvjeziPodslojZraka()
        {
            // With two sub-layers, an existing air sub-layer is removed. Otherwise air is added
            // only when both thicknesses are non-zero and differ.
            if (this.Count == 2)
            {
                if(PostojiPodSlojZraka()){
                    ObrisiPodslojZraka();
                }
                else{
                    HeterogeniSloj podsloj1 = this[0];
                    HeterogeniSloj podsloj2 = this[1];
                    // Example: thicknesses of 20 and 12 give an air sub-layer of 20 − 12 = 8. A
                    // zero thickness means no gap is added yet.
                    if (podsloj1.Debljina != 0 && podsloj2.Debljina != 0 && podsloj1.Debljina != podsloj2.Debljina)
                    {
                        DodajPodslojZraka(podsloj1, podsloj2);
                    }
                }
            }
            else if(this.Count == 3){
                // With three sub-layers, the third is taken to be the air gap. Equal thicknesses
                // remove it, otherwise it is resized.
                HeterogeniSloj podsloj1 = this[0];
                HeterogeniSloj podsloj2 = this[1];
                if (podsloj1.Debljina == podsloj2.Debljina)
                {
                    ObrisiPodslojZraka();
                }else{
                    // The gap is always podsloj1 minus podsloj2, in that order, the same as in
                    // DodajPodslojZraka.
                    this[2].Debljina = podsloj1.Debljina - podsloj2.Debljina;
                }
            }
        }

        /// <summary>
        /// Fukcija koja vraća ako je bilo koji od dva podsloja zrak u kolekciji.
        /// </summary>
        /// <returns>True ako postoji podsloj koji je zrak.</returns>
        private bool PostojiPodSlojZraka()
        {
            bool postoji = false;
            foreach (HeterogeniSloj podsloj in this)
            {
                if (podsloj.ZrakBool)
                {
                    postoji = true;
                    break;
                }
            }
            return postoji;
        }

        /// <summary>
        /// Funkcija koja briše podslojeve koji su zrak.
        /// </summary>
        private void ObrisiPodslojZraka()
        {
            HeterogeniSloj podslojZraka = this.DohvatiPodSlojZraka();
            this.Remove(podslojZraka);
        }
        /// <summary>
        /// Fukcija koja dodaje sloj zraka.
        /// </summary>
        /// <param name="podsloj1">Nadređeni sloj iz kojeg se dobiva očekivana debljina.</param>
        /// <param name="podsloj2">Podređeni sloj iz kojeg se dobiva udio.</param>
        private void DodajPodslojZraka(HeterogeniSloj podsloj1, HeterogeniSloj podsloj2)
        {
            if (podsloj1 != null && podsloj2 != null)
            {
                HeterogeniSloj podSlojZraka = new HeterogeniSloj(this.Sloj);
                float debljina = podsloj1.Debljina - podsloj2.Debljina;
                // The air material is looked up in the shared material collection by column "Zrak"
                // with value 1.
                MaterijalHetero materijalZrak = MaterijalHeteroCollection.Instance.Find("Zrak", 1);
                podSlojZraka.Debljina = debljina;
                podSlojZraka.MaterijalHetero = materijalZrak;
                // ZrakBool marks this sub-layer as the gap. PostojiPodSlojZraka, the resistance
                // sums and the share check all rely on this flag.
                podSlojZraka.ZrakBool = true;
                // The gap takes the share of the second sub-layer, and OsvjeziUdioPodsloja keeps
                // the two equal afterwards.
                podSlojZraka.Udio = podsloj2.Udio;

                this.Add(podSlojZraka);
            }


        }

        /// <summary>
        /// Dohvaćanje podsloja sa propertyem Zrak=1
        /// </summary>
        /// <returns></returns>
        private HeterogeniSloj DohvatiPodSlojZraka()
        {
            HeterogeniSloj podsloj = null;
            foreach (HeterogeniSloj h in this)
            {
                if (h.ZrakBool)
                {
                    podsloj = h;
                    break;
                }
            }
            return podsloj;
        }

        /// <summary>
        /// Osvježavanje udjela podslojeva kada se promjeni udio jednog podsloja.
        /// </summary>
        /// <param name="podsloj">Podsloj koji je promijenio udio.</param>
        private void OsvjeziUdioPodsloja(HeterogeniSloj podsloj)
        {
            // Shares are in percent and the two solid sub-layers must total 100. Example: setting
            // one to 30 sets the other to 70.
            float ukupniUdio = 100;
            float udio = ukupniUdio - podsloj.Udio;
            if (this.Count > 1)
            {
                if (this[0] == podsloj)
                {
                    this[1].Udio = udio;
                }
                else
                {
                    this[0].Udio = udio;
                }
                if (this.Count == 3)
                {
                    // The air sub-layer at index 2 always copies the share of index 1.
                    this[2].Udio = this[1].Udio;
                }
            }
        }

        /// <summary>
        /// Metoda koja računa najveću debljinu od svih podslojeva u kolekciji.
        /// Koristi se kao pomoćna prilikom crtanja.
        /// </summary>
        /// <returns></returns>
        public float IzracunMaxDebljina()
        {
            // Returns 0 for an empty collection or when every thickness is 0.
            float maxDebljina = 0;
            foreach (HeterogeniSloj podsloj in this)
            {
                if (podsloj.Debljina > maxDebljina)
                {
                    maxDebljina = podsloj.Debljina;
                }
            }
            return maxDebljina;
        }

        public bool PostojiVisokoVentiliraniPodslojZraka()
        {
            bool postoji = false;
            HeterogeniSloj podSlojZraka = DohvatiPodSlojZraka();
            // A ZrakV value of 3 is what this method reports as highly ventilated. Returns false
            // when there is no air sub-layer.
            if(podSlojZraka != null && podSlojZraka.ZrakBool && podSlojZraka.ZrakV == 3){
                postoji = true;
            }
            return postoji;
        }

        /// <summary>
        /// Upper bound: each solid sub-layer adds its line term, and the result is the reciprocal
        /// of the sum. The air sub-layer adds no term of its own. It is passed to the sub-layer
        /// directly before it. Example: terms of 0.3 and 0.2 give 1 / 0.5 = 2.
        /// </summary>
        public float IzracunRTUpper(float ukupniOtpor)
        {
            float rTu = 0;
            float pom = 0;
            foreach(HeterogeniSloj podsloj in this)
            {
                if (!podsloj.ZrakBool)
                {
                    if (this.SljedeciJeZrak(podsloj))
                    {
                        HeterogeniSloj podSlojZraka = DohvatiSlojZraka();
                        pom += podsloj.IzracunOtporLinijaZrak(ukupniOtpor, podSlojZraka);
                    }
                    else
                    {
                        pom += podsloj.IzracunOtporLinijaRegular(ukupniOtpor);
                    }

                }
            }
            // A zero sum, as with an empty collection, gives 0 instead of a division by zero.
            if (pom != 0)
            {
                rTu = 1 / pom;
            }
            return rTu;
        }

        /// <summary>
        /// Lower bound by position: index 0 gives lDvocrt, index 1 uses it, and index 2 (the air
        /// gap) adds its correction. Reordering the sub-layers changes the result. An empty
        /// collection returns ukupniOtpor unchanged.
        /// </summary>
        public float IzracunRTLower(float ukupniOtpor)
        {
            float rTd = 0;
            float lDvocrt = 0;
            float pom2 = 0;
            float pom3 = 0;

            if (Count>0 && this[0]!= null)
            {
                lDvocrt = this[0].IzracunLDvocrt();
            }

            if (Count>1 && this[1]!= null)
            {
                pom2 = this[1].IzracunRDvocrt(lDvocrt);
            }

            if (Count>2 && this[2]!= null)
            {
                pom3 = this[2].IzracunKorekcijaZraka(lDvocrt);
            }
            rTd = ukupniOtpor + pom2 + pom3;
            return rTd;
        }

        /// <summary>
        /// Matches by reference and looks only at the next position, so only a sub-layer directly
        /// followed by air counts.
        /// </summary>
        private bool SljedeciJeZrak(HeterogeniSloj trenutniSloj)
        {
            bool zrak = false;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i] == trenutniSloj)
                {
                    if (i + 1 < this.Count && this[i + 1].ZrakBool)
                    {
                        zrak = true;
                        break;
                    }
                }
            }
            return zrak;
        }

        /// <summary>
        /// Returns the last air sub-layer, while DohvatiPodSlojZraka returns the first one. With at
        /// most one air sub-layer they give the same result.
        /// </summary>
        private HeterogeniSloj DohvatiSlojZraka()
        {
            HeterogeniSloj sloj = null;
            foreach (HeterogeniSloj item in this)
            {
                if (item.ZrakBool)
                {
                    sloj = item;
                }
            }
            return sloj;
        }

        /// <summary>
        /// Metoda koja provjerava ispravnost svakog podsloja u slučaju da postoji više podslojeva.
        /// </summary>
        /// <returns></returns>
        public bool ProvjeriIspravnostPodslojeva()
        {
            // Returns true for an empty collection.
            bool provjeraPodslojeva = true;

            foreach (HeterogeniSloj podSloj in this)
            {
                if (podSloj.ErrorList.HasErrors)
                {
                    provjeraPodslojeva = false;
                    break;
                }
            }

            return provjeraPodslojeva;
        }

        /// <summary>
        /// Metoda koja provjerava da zbroj udjela svih podslojeva ne prelazi 100, uz iznimku da je jedan podsloj
        /// zrak.
        /// </summary>
        /// <returns></returns>
        public bool ProvjeriIspravnostZbrojaUdjela()
        {
            // Air is left out of the sum because it repeats the share of index 1, and counting it
            // would double that share. The check passes when the total is exactly 100.
            bool provjeraZbroja = true;
            float ukupniUdio = 0;

            foreach(HeterogeniSloj podSloj in this){
                if(!podSloj.ZrakBool){
                    ukupniUdio += podSloj.Udio;
                }
            }

            if (ukupniUdio > 100)
            {
                provjeraZbroja = false;
            }

            return provjeraZbroja;
        }
        #region Events

        //---hendlanje eventova iz childeva---

        private void HeterogeniSlojCollection_CollectionChanged(object sender, EventArgs e)
        {
            // The air gap is refreshed before the events are raised, so listeners see the final
            // set of sub-layers.
            this.OsvjeziPodslojZraka();
            OnVisualChange();
            OnProracunChanged();
        }

        private void HeterogeniSlojCollection_DebljinaChange(object sender, EventArgs e)
        {
            this.OnMaxDebljinaChange();
            OnVisualChange();
        }

        private void HeterogeniSlojCollection_UdioChange(object sender, EventArgs e)
        {
            // Expects the sender to be a HeterogeniSloj in this collection.
            this.OsvjeziUdioPodsloja(sender as HeterogeniSloj);
            OnVisualChange();
        }

        private void HeterogeniSlojCollection_PlosnaMasaChange(object sender, EventArgs e)
        {
            OnPlosnaMasaChanged();
        }

        private void HeterogeniSlojCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChanged();
        }


        private void HeterogeniSlojCollection_ProracunChanged(object sender, EventArgs e)
        {
            // A calculation change in a child can change thicknesses, so the air gap is
            // re-evaluated before the change is passed up.
            this.OsvjeziPodslojZraka();
            OnProracunChanged();
        }



        /// <summary>
        /// Event koji se diže kada dođe do promjene u kolekciji.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Funkcija koja diže event.
        /// </summary>
        private void OnProracunChanged()
        {
            // Unlike the other events, this one also needs GlobalEventsFlag. None of the events is
            // raised in Demo state.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Demo)
            {
                ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// Event koji se diže kada dođe do promjene nakon koje se glavni objekt treba vizualno promjeniti (reload).
        /// </summary>
        public event EventHandler VisualChange;

        /// <summary>
        /// Funkcija koja diže event.
        /// </summary>
        private void OnVisualChange()
        {
            if (VisualChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Demo)
            {
                VisualChange(this, null);
            }
        }
        /// <summary>
        /// Event koji se šalje roditelju kada se podigne trigger za maksimalnu debljinu.
        /// </summary>
        public event EventHandler MaxDebljinaChange;

        /// <summary>
        /// Metoda koja šalje event roditelju kada se promijeni maksimalna debljina.
        /// </summary>
        private void OnMaxDebljinaChange()
        {
            if (MaxDebljinaChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Demo)
            {
                MaxDebljinaChange(this, null);
            }
        }

        /// <summary>
        /// Event koji se šalje roditelju kada se podigne trigger za ukupnu plošnu masu.
        /// </summary>
        public event EventHandler PlosnaMasaChanged;

        /// <summary>
        /// Metoda koja šalje event roditelju kada se promijeni plošna masa.
        /// </summary>
        private void OnPlosnaMasaChanged()
        {
            if (PlosnaMasaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Demo)
            {
                PlosnaMasaChanged(this, null);
            }
        }

        /// <summary>
        /// Event koji se šalje roditelju kada se dogodi promjena u listi grešaka.
        /// </summary>
        public event EventHandler ErrorsListChanged;

        /// <summary>
        /// Metoda koja šalje event roditelju kada lista grešaka ima promjenu.
        /// </summary>
        private void OnErrorsListChanged()
        {
            if (ErrorsListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Demo)
            {
                ErrorsListChanged(this, null);
            }
        }


        #endregion
    }
}
