/*
 * Holds one named record with a float E_sol_hor, a Default flag and a FaktorFTilt_Collection. Both
 * constructors create an empty collection, and the property has only a getter. Callers therefore
 * fill that collection in place rather than replace it. The class does no database access of its
 * own.
 */
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class GodisnjeSuncevoOzracenje
    {
        private int _id;
        private string _naziv;
        private FaktorFTilt_Collection _faktorFTilt_Collection;
        private float _E_sol_hor;
        private bool _default;

        public GodisnjeSuncevoOzracenje(){
            _faktorFTilt_Collection = new FaktorFTilt_Collection();
        }
        /// <summary>
        /// Id is stored as given; nothing here generates it. Default is false unless it is passed.
        /// </summary>
        public GodisnjeSuncevoOzracenje(int id, string naziv, float e_sol_hor, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _E_sol_hor = e_sol_hor;
            _default = __default;
            _faktorFTilt_Collection = new FaktorFTilt_Collection();

        }

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        /// <summary>
        /// Never null, since both constructors create the collection.
        /// </summary>
        public FaktorFTilt_Collection FaktorFTilt_Collection
        {
            get { return _faktorFTilt_Collection; }
        }
        public float E_sol_hor
        {
            get { return _E_sol_hor; }
            set { _E_sol_hor = value; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion
    }
}
