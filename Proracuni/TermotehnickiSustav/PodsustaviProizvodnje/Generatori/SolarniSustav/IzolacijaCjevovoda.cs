using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    /// <summary>
    /// Insulation of the pipes between the solar system and the back-up heater; Izol is the share
    /// of the solar heat delivered that those pipes lose.
    /// </summary>
    public class IzolacijaCjevovoda : Logika
    {
        public IzolacijaCjevovoda(int id, string naziv, float izol, bool _default = false)
        {
            Id = id;
            Naziv = naziv;
            Izol = izol;
            Default = _default;
        }

        public override string ObjectName => "Izolacija cjevovoda";
        public int Id { get; private set; }
        public string Naziv { get; private set; }
        public float Izol { get; private set; }
        public bool Default { get; private set; }
    }

    /// <summary>
    /// Fixed table of the two pipe insulation cases; the insulated pipes are the default.
    /// </summary>
    public class IzolacijaCjevovoda_Collection : Collection
    {
        private static IzolacijaCjevovoda_Collection instance;

        private IzolacijaCjevovoda_Collection()
        {
            ChildObject = this;
            Add(new IzolacijaCjevovoda(1, "Cjevovodi izolirani", 0.02f, true));
            Add(new IzolacijaCjevovoda(2, "Cjevovodi nisu izolirani", 0.05f));
        }

        public static IzolacijaCjevovoda_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new IzolacijaCjevovoda_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        public IzolacijaCjevovoda Find(int Id)
        {
            foreach (IzolacijaCjevovoda i in this)
                if (i.Id == Id)
                    return i;
            return null;
        }

        public IzolacijaCjevovoda GetDefault()
        {
            foreach (IzolacijaCjevovoda i in this)
                if (i.Default)
                    return i;
            return null;
        }
    }
}
