/*
 * Keeps a single, lazily created list of two fixed storage options, each built from a six-factor
 * array, with lookup by Id, by exact name or by the Default flag. Dispose empties the list and
 * drops the instance, so the next read of Instance builds a fresh list with the same two entries.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class NacinPohraneTopline_Collection : Collection
    {
        static NacinPohraneTopline_Collection _instance;

        private NacinPohraneTopline_Collection()
        {
            ChildObject = this;
            // Entry 1 is the only entry flagged Default, so GetDefault returns it.
            float[] faktori = new float[] { 1.029f, -0.065f, -0.245f, 0.0018f, 0.0215f, 0 };
            Add(new NacinPohraneTopline
                (
                   1,
                   "Kolektorski krug spojen na spremnik",
                   faktori,
                   true
                ));
            // Reusing the variable is harmless because entry 1 has already copied its values into
            // its own fields.
            faktori = new float[] { 0.863f, -0.147f, -0.263f, 0.008f, 0.029f, 0.025f };
            Add(new NacinPohraneTopline
                (
                   2,
                   "Kolektorski krug spojen izravno na cijevi podnog grijanja",
                   faktori
                ));
        }

        public static NacinPohraneTopline_Collection Instance
        {
            get
            {
                if (_instance == null) _instance = new NacinPohraneTopline_Collection();
                return _instance;
            }
            private set => _instance = value;
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        public override void Add()
        {
        }
        /// <summary>
        /// The as cast yields null instead of throwing if the stored item is not this type.
        /// </summary>
        public NacinPohraneTopline this[int index] => base[index] as NacinPohraneTopline;
        public NacinPohraneTopline Find(int Id)
        {
            foreach (NacinPohraneTopline c in this)
            {
                if (c.Id == Id) return c;
            }
            return null;
        }
        /// <summary>
        /// Names are compared with string ==, which is exact and case-sensitive. The first match
        /// wins, and null means no entry has that name.
        /// </summary>
        public NacinPohraneTopline Find(string Naziv)
        {
            foreach (NacinPohraneTopline c in this)
            {
                if (c.Naziv == Naziv) return c;
            }
            return null;
        }
        public NacinPohraneTopline GetDefault()
        {
            foreach (NacinPohraneTopline c in this)
            {
                if (c.Default) return c;
            }
            return null;
        }
    }
}
