/*
 * Represents one heterogeneous-layer preset row of table PredlozakHeterogeniSlojevi as an editable
 * object whose setters raise OnPropertyValueChanged only when a value really changes. An instance
 * is created empty for an owning PredlozakSloj, loaded by Id, or filled from a reader already
 * positioned on a row. Every constructor runs SetupFields first, so the table name and defaults
 * are set before InitializeObject copies column values. Links to the owning layer preset, material
 * group and material are held as object references and mirrored by integer Id properties. Those Id
 * properties resolve the reference from a collection when set and return 0 when it is null.
 * GetNextId picks the next free key, keeping factory and user presets in separate ranges.
 */
using System;
using Basics;
using DataBase;
using System.Drawing.Design;
using System.ComponentModel;
using Proracuni.Materijali;

namespace Proracuni.GradjevniDijelovi
{
	#region PredlozakHetero
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PredlozakHeterogeniSloj : Logika, IDatabaseObject
	{
		#region Atributi
        /// <summary>
        /// Property-grid category name; only the Id property uses it, since every other property is
        /// hidden with Browsable(false).
        /// </summary>
        public const string catHeterogeniSloj = "1. Heterogeni sloj";
		int _id;

		/// <summary>
		/// All four start at 0 in SetupFields; _zrak and _zrakV are integer flags, and ZrakBool
		/// reads only the value 1 in _zrak as true.
		/// </summary>
		float _debljina;
        float _udio;
        int _zrak;
        int _zrakV;

        GrupaMaterijalaHetero _grupaMaterijalaHetero;
        MaterijalHetero _materijalHetero;
       
        /// <summary>
        /// Owning layer preset; assigned by the first constructor or through PredlozakSloja and
        /// IdPredlozakSlojevi.
        /// </summary>
        PredlozakSloj _predlozakSloj;
		#endregion // Atributi

		#region Constructors and destructor
        /// <summary>
        /// Create new heterogenous layer preset
        /// </summary>
        public PredlozakHeterogeniSloj(PredlozakSloj predlozakSloj)
        {
            // SetupFields also nulls _predlozakSloj, so the owner must be assigned after it;
            // swapping the two lines would lose the owner.
            SetupFields();
            _predlozakSloj = predlozakSloj;
        }
        /// <summary>
        /// Loads heterogenous layer preset from database
        /// </summary>
        public PredlozakHeterogeniSloj(int Id)
        {
            SetupFields();
            // If no row matches, Read returns false and the object keeps the SetupFields defaults,
            // with Id left at 0.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakHeterogeniSlojevi WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }
        /// <summary>
        /// Creates heterogenous layer preset from database dataRow
        /// </summary>
		public PredlozakHeterogeniSloj(System.Data.Common.DbDataReader dr)
		{
			// The caller must already have advanced dr to a row, as the collection's Read loop
			// does; this constructor leaves the reader open for the caller to close.
			SetupFields();
			FillObject(dr);
		}
		/// <summary>
        /// Runs initialize object
        /// </summary>
		void FillObject(System.Data.Common.DbDataReader dr)
		{
			try
			{
				// InitializeObject from Logika copies the reader's columns into this object; the
				// catch rethrows with throw; so the original exception and stack reach the caller
				// unchanged.
				InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		void SetupFields()
		{
			// Must match the table name queried in the constructors and in GetNextId.
			CorrespondingTable = "PredlozakHeterogeniSlojevi";
			_debljina = 0;
            _udio = 0;
            _zrak = 0;
            _zrakV = 0;
			_grupaMaterijalaHetero = null;
			_materijalHetero = null;

            _predlozakSloj = null;
		}
		
		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
			GC.Collect();
		}
		#endregion // Constructors and destructor
		
		#region Properties
        [Basics.GlavniProjektVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
		[System.ComponentModel.Browsable(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Heterogeni sloj"; }
        }
       
#region Bindable & Non Bindable property

		/// <summary>
		/// Primary key, read-only in the grid; like every setter here it notifies only on a real
		/// change, so assigning the same Id twice notifies once.
		/// </summary>
		[DataBase(true)]
        [PrimaryKey(true)]
		[DisplayName("#"), Description("Identifikacijski broj sloja"), Category(catHeterogeniSloj), ReadOnly(true)]
		public int Id
		{
			set
			{
				if (_id != value)
				{
					_id = value;
					OnPropertyValueChanged();
				}
			}
			get { return _id; }
		}
        #region PredlozakSloja
        [Browsable(false)]
        public PredlozakSloj PredlozakSloja
        {
            get { return _predlozakSloj; }
            set
            {
                if (_predlozakSloj != value)
                {
                    _predlozakSloj = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// Integer form of the owner link, marked for the database while PredlozakSloja is not; 0
        /// means no owner.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPredlozakSlojevi
        {
            get
            {
                if (PredlozakSloja != null)
                    return PredlozakSloja.Id;
                else
                    return 0;
            }
            set
            {
                // The temporary preset is only used to reach its building part's layer collection;
                // the stored reference is whatever Find(value) returns there, not the temporary.
                PredlozakSloj ps = new PredlozakSloj(value);
                this.PredlozakSloja = ps.PredlozakGradjevniDio.PredlozakSlojevi.Find(value);
            }
        }
        #endregion
        #region GrupaMaterijalaHetero
        [Browsable(false)]
        public GrupaMaterijalaHetero GrupaMaterijalaHetero
        {
            get { return _grupaMaterijalaHetero; }
            set
            {
                if (_grupaMaterijalaHetero != value)
                {
                    _grupaMaterijalaHetero = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// Database form of the material-group link; the setter resolves the Id through the shared
        /// GrupaMaterijalaHeteroCollection instance, and the getter gives 0 while no group is set.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdGrupeMaterijalaHetero
        {
            get
            {
                if (GrupaMaterijalaHetero != null)
                    return GrupaMaterijalaHetero.Id;
                else
                    return 0;
            }
            set
            {
                GrupaMaterijalaHetero = GrupaMaterijalaHeteroCollection.Instance.Find(value);
            }
        }
        #endregion
        #region MaterijalHetero
        [Browsable(false)]
        public MaterijalHetero MaterijalHetero
        {
            get { return _materijalHetero; }
            set
            {
                if (_materijalHetero != value)
                {
                    _materijalHetero = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// Same pattern for the material, resolved through the shared MaterijalHeteroCollection
        /// instance.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdMaterijaliHetero
        {
            get
            {
                if (MaterijalHetero != null)
                    return MaterijalHetero.Id;
                else
                    return 0;
            }
            set
            {
                MaterijalHetero = MaterijalHeteroCollection.Instance.Find(value);
            }
        }
        #endregion
        [DataBase(true)]
        [Browsable(false)]
        public float Debljina
        {
            set
            {
                if (_debljina != value)
                {
                    _debljina = value;
                    OnPropertyValueChanged();
                }
            }
            get { return _debljina; }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Udio
        {
            set
            {
                // Values outside 0 to 100 are ignored without an error; for example, with Udio at
                // 40, setting 150 leaves 40 and raises no notification.
                if (_udio != value && value >= 0 && value <= 100)
                {
                    _udio = value;
                    OnPropertyValueChanged();
                }
            }
            get { return _udio; }
        }
        [Browsable(false)]
        public bool ZrakBool
        {
            get
            {
                // Any Zrak other than 1 reads as false; for example, Zrak 2 gives false.
                if (Zrak == 1) return true;
                else return false;
            }
            set
            {
                // Writes only 0 or 1; for example, with Zrak at 2, setting false gives newZrak 0,
                // which differs, so Zrak becomes 0 and notifies.
                int newZrak;
                if (value == false) newZrak = 0;
                else newZrak = 1;
                if(Zrak != newZrak)
                    Zrak = newZrak;
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int Zrak
        {
            get
            {
                return _zrak;
            }
            set
            {
                if (_zrak != value)
                {
                    _zrak = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int ZrakV
        {
            get
            {
                return _zrakV;
            }
            set
            {
                if (_zrakV != value)
                {
                    _zrakV = value;
                    OnPropertyValueChanged();
                }
            }
        }
#endregion // non bindable and bindable property

		#endregion // Properties

		#region AditionalFunctions
        /// <summary>
        /// Returns the highest Id (+1) of Preset Heterogeneous layers
        /// </summary>		
        /// <param name="korisnickiPredlozak">If heterogeneous layer preset is created by user or new factory default</param>
        /// <returns>highest Id (+1) of Preset Heterogeneous layers</returns>
        public static int GetNextId(bool korisnickiPredlozak)
        {
            // Factory presets take the highest Id found with the user-preset threshold passed to
            // GetMaxId, plus one. User presets take the overall maximum plus one, but never less
            // than the threshold.
            int nextId = 0;
            if (korisnickiPredlozak == false)
            {
                nextId = ManageDB.GetMaxId("PredlozakHeterogeniSlojevi", "Id", Basics.Settings.Instance.MinKorisnickiPredlozakId);
                nextId++;
            }
            else
            {
                nextId = ManageDB.GetMaxId("PredlozakHeterogeniSlojevi", "Id");
                // For example, with threshold 1000: a maximum of 40 gives 1000, and a maximum of
                // 1005 gives 1006.
                if (nextId < Basics.Settings.Instance.MinKorisnickiPredlozakId)
                    nextId = Basics.Settings.Instance.MinKorisnickiPredlozakId;
                else
                    nextId++;
            }
            return nextId;
        }
		#endregion // AdditionalFunctions
    
	}
    #endregion // PredlozakHetero
}
