/*
 * Holds the boilers of one generation subsystem: it loads them from V3_Kotlovi, creates new ones
 * and deletes removed ones. Add hooks each boiler's three change events to handlers that re-raise
 * them with the boiler as sender, so a listener needs to watch only the collection; Remove unhooks
 * them before deleting the row. AzurirajSveKotlove only runs each boiler's AzurirajProracun, so
 * the heat arrays and the hours from Azuriraj_T_ci must already be set. KotaoCollectionConverter
 * lists each boiler by name with its nominal power.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// The boilers of one generation subsystem, read from V3_Kotlovi; forwards each boiler's
    /// changes of calculation, priority and nominal power.
    /// </summary>
    public class Kotao_Collection : Collection
    {
        public Kotao_Collection(PodsustavProizvodnje podsustavProizvodnje)
        {
            ChildObject = this;
            // Every row of this subsystem becomes a boiler through the reader constructor.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_Kotlovi WHERE IdPodsustaviProizvodnje = " + podsustavProizvodnje.Id);
            while (dr.Read())
            {
                Kotao kotao = new Kotao(dr);
                // Assigned after construction, so each boiler holds the very instance it was
                // loaded for.
                kotao.PodsustavProizvodnje = podsustavProizvodnje;
                Add(kotao);
            }
            dr.Close();
        }

        /// <summary>
        /// A new boiler for a subsystem made from a chosen configuration; its purpose follows the
        /// distributions the configuration has (heating and hot water, heating only, else hot water).
        /// </summary>
        public static Kotao CreateKotao(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
        {
            // Heating requires both a heating system on the subsystem and at least one
            // distribution subsystem. Hot water requires only a hot water distribution.
            bool grijanje = podsustavProizvodnje.SustavGrijanja != null && konfiguracijaSustava.BrojPodsustavaRazvoda > 0;
            bool ptv = konfiguracijaSustava.BrojPodsustavaRazvodaPTV > 0;
            SvrhaKotla_Record svrha;
            // When neither heating nor hot water applies, the last branch still picks the hot
            // water purpose; e.g. both counts 0 gives Find(3).
            if (grijanje && ptv)
                svrha = SvrhaKotla_Collection.Instance.Find(4);
            else if (grijanje)
                svrha = SvrhaKotla_Collection.Instance.Find(2);
            else
                svrha = SvrhaKotla_Collection.Instance.Find(3);
            // Every boiler made from a configuration gets the KorisnickiDefiniraniKotlovi
            // category.
            return CreateKotao(podsustavProizvodnje, svrha, global::TermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova.KorisnickiDefiniraniKotlovi);
        }

        public static Kotao CreateKotao(PodsustavProizvodnje podsustavProizvodnje, SvrhaKotla_Record svrhaKotla, global::TermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova kategorijaKotlova)
        {
            // The constructor inserts the row at once. The boiler is not added to any collection
            // here, so its events are forwarded only after Add(object).
            return new Kotao(podsustavProizvodnje, svrhaKotla, kategorijaKotlova);
        }

        /// <summary>
        /// Unhooks the children and empties the list without deleting any rows, unlike Remove.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeChildObjects();
            List.Clear();
        }

        /// <summary>
        /// Does nothing: boilers enter only through CreateKotao followed by Add(object).
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object obj)
        {
            Kotao kotao = obj as Kotao;
            // Without these handlers, a boiler's changes would not reach this collection's events.
            kotao.ProracunChanged += new EventHandler(Kotao_ProracunChanged);
            kotao.PrioritetChanged += new EventHandler(Kotao_PrioritetChanged);
            kotao.NazivnaSnagaChanged += new EventHandler(Kotao_NazivnaSnagaChanged);
            base.Add(obj);
        }

        public override void Remove(object obj)
        {
            Kotao kotao = obj as Kotao;
            // Detaching fresh delegate instances works because delegates compare equal by target
            // and method.
            kotao.ProracunChanged -= new EventHandler(Kotao_ProracunChanged);
            kotao.PrioritetChanged -= new EventHandler(Kotao_PrioritetChanged);
            kotao.NazivnaSnagaChanged -= new EventHandler(Kotao_NazivnaSnagaChanged);
            base.Remove(obj);
            // The database row is deleted only after the boiler has left the list.
            kotao.Dispose(kotao);
        }

        public new Kotao this[int index]
        {
            get { return base[index] as Kotao; }
        }

        /// <summary>
        /// Linear scan that returns the first boiler with that id, or null.
        /// </summary>
        public Kotao Find(int Id)
        {
            foreach (Kotao kotao in this)
                if (kotao.Id == Id)
                    return kotao;
            return null;
        }

        public void AzurirajSveKotlove()
        {
            foreach (Kotao kotao in this)
                kotao.AzurirajProracun();
        }

        public void RefreshAllKotaoVisibility()
        {
            foreach (Kotao kotao in this)
                kotao.HandlePropertiesVisibility();
        }

        #region Events

        public event EventHandler ProracunChanged;
        public event EventHandler PrioritetKotlaChanged;
        public event EventHandler NazivnaSnagaKotlaChanged;

        /// <summary>
        /// Re-raised with the original sender, so a listener can tell which boiler changed.
        /// </summary>
        private void Kotao_ProracunChanged(object sender, EventArgs e)
        {
            if (ProracunChanged != null)
                ProracunChanged(sender, e);
        }

        private void Kotao_PrioritetChanged(object sender, EventArgs e)
        {
            if (PrioritetKotlaChanged != null)
                PrioritetKotlaChanged(sender, e);
        }

        private void Kotao_NazivnaSnagaChanged(object sender, EventArgs e)
        {
            if (NazivnaSnagaKotlaChanged != null)
                NazivnaSnagaKotlaChanged(sender, e);
        }

        #endregion
    }

    /// <summary>
    /// Shows the boilers of a subsystem as an expandable list in the property grid, one entry per
    /// boiler by its name.
    /// </summary>
    public class KotaoCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Kotao_Collection)
                return (value as Kotao_Collection).Count.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            Kotao_Collection kotlovi = value as Kotao_Collection;
            if (kotlovi != null)
            {
                // The index keeps descriptor names such as "Kotao0" unique even when two boilers
                // share a display name.
                for (int i = 0; i < kotlovi.Count; i++)
                    pds.Add(new KotaoPropertyDescriptor(kotlovi[i], i));
            }
            return pds;
        }

        private class KotaoPropertyDescriptor : PropertyDescriptor
        {
            private readonly Kotao _kotao;

            public KotaoPropertyDescriptor(Kotao kotao, int index) : base("Kotao" + index, null)
            {
                _kotao = kotao;
            }

            public override string DisplayName { get { return _kotao.Naziv; } }
            public override Type ComponentType { get { return typeof(Kotao_Collection); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return typeof(string); } }
            public override bool CanResetValue(object component) { return false; }
            /// <summary>
            /// The value text is the nominal power, e.g. "24.00 kW", with the decimal separator of
            /// the current culture. SetValue ignores input, so the entry cannot be edited.
            /// </summary>
            public override object GetValue(object component) { return string.Format("{0:0.00} kW", _kotao.Fi_Pn); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
