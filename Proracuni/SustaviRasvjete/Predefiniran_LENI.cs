/*
 * Stores one predefined row of values, keyed by its own Id and carrying two integer references,
 * IdTipZgrade and IdOpremljenost. Nothing here checks those references against other objects.
 * Three ids and thirteen doubles are fixed by the constructor and exposed read-only; only Default
 * can change afterwards. The class performs no calculation and checks no ranges, so callers get
 * back exactly what was passed in.
 */
namespace Proracuni.SustaviRasvjete
{
    public class Predefiniran_LENI
    {
        private int _id;
        private int _idTipZgrade;
        private int _idOpremljenost;
        private double _P_N;
        private double _t_D;
        private double _t_N;
        private double _F_C_BezCTE;
        private double _F_C_SaCTE;
        private double _F_O_Manual;
        private double _F_O_Auto;
        private double _F_D_Manual;
        private double _F_D_Auto;
        private double _LENI_BezCTE_Manual;
        private double _LENI_BezCTE_Auto;
        private double _LENI_SaCTE_Manual;
        private double _LENI_SaCTE_Auto;
        private bool _default;

        /// <summary>
        /// Thirteen positional doubles follow the three ids, and the compiler cannot catch two of
        /// them being swapped, so callers must match this exact argument order.
        /// </summary>
        public Predefiniran_LENI(
            int id, 
            int idTipZgrade, 
            int idOpremljenost,
            double p_N,
            double tD, 
            double tN,
            double f_C_BezCTE,
            double f_C_SaCTE,
            double f_O_Manual,
            double f_O_Auto,
            double f_D_Manual,
            double f_D_Auto,
            double leni_BezCTE_Manual,
            double leni_BezCTE_Auto,
            double leni_SaCTE_Manual,
            double leni_SaCTE_Auto,
            bool __default = false)
        {
            _id = id;
            _idTipZgrade = idTipZgrade;
            _idOpremljenost = idOpremljenost;
            _P_N = p_N;
            _t_D = tD;
            _t_N = tN;
            _F_C_BezCTE = f_C_BezCTE;
            _F_C_SaCTE = f_C_SaCTE;
            _F_O_Manual = f_O_Manual;
            _F_O_Auto = f_O_Auto;
            _F_D_Manual = f_D_Manual;
            _F_D_Auto = f_D_Auto;
            _LENI_BezCTE_Manual = leni_BezCTE_Manual;
            _LENI_BezCTE_Auto = leni_BezCTE_Auto;
            _LENI_SaCTE_Manual = leni_SaCTE_Manual;
            _LENI_SaCTE_Auto = leni_SaCTE_Auto;
            _default = __default;
        }

        public int Id
        {
            get { return _id; }
        }
        public int IdTipZgrade
        {
            get { return _idTipZgrade; }
        }
        public int IdOpremljenost
        {
            get { return _idOpremljenost; }
        }
        public double P_N
        {
            get { return _P_N; }
        }
        public double t_D
        {
            get { return _t_D; }
        }
        public double t_N
        {
            get { return _t_N; }
        }
        /// <summary>
        /// F_C varies by BezCTE/SaCTE, while F_O and F_D vary by Manual/Auto; these are the same
        /// two axes the LENI values combine.
        /// </summary>
        public double F_C_BezCTE
        {
            get { return _F_C_BezCTE; }
        }
        public double F_C_SaCTE
        {
            get { return _F_C_SaCTE; }
        }
        public double F_O_Manual
        {
            get { return _F_O_Manual; }
        }
        public double F_O_Auto
        {
            get { return _F_O_Auto; }
        }
        public double F_D_Manual
        {
            get { return _F_D_Manual; }
        }
        public double F_D_Auto
        {
            get { return _F_D_Auto; }
        }
        /// <summary>
        /// The four LENI values cover every combination of BezCTE/SaCTE with Manual/Auto. They are
        /// stored as given and are not derived from P_N, t_D, t_N or the F factors.
        /// </summary>
        public double LENI_BezCTE_Manual
        {
            get { return _LENI_BezCTE_Manual; }
        }
        public double LENI_BezCTE_Auto
        {
            get { return _LENI_BezCTE_Auto; }
        }
        public double LENI_SaCTE_Manual
        {
            get { return _LENI_SaCTE_Manual; }
        }
        public double LENI_SaCTE_Auto
        {
            get { return _LENI_SaCTE_Auto; }
        }
        /// <summary>
        /// Default is the class's only setter. Its initial value comes from the optional last
        /// constructor argument and is false when that argument is omitted.
        /// </summary>
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
    }
}
