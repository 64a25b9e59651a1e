/*
 * Represents one inclined-insulation preset row of table PredlozakKoseIzolacije, holding two
 * thicknesses, a DebljinaDdp value, an area, a slope type and a material for an owning layer
 * preset. Every constructor calls SetupFields before anything else, and the database-backed
 * constructors then let InitializeObject copy the row's columns into the properties. Each setter
 * raises OnPropertyValueChanged only when the new value differs. The slope type, material and
 * owner are stored as references, while integer Id properties marked for the database resolve them
 * from collections and report 0 when unset. GetNextId chooses the next key in the factory or
 * user-preset range.
 */
using System;
using Basics;
using DataBase;
using System.Drawing.Design;
using System.ComponentModel;
using Proracuni.Materijali;

namespace Proracuni.GradjevniDijelovi
{
	#region PredlozakKosaIzolacija
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PredlozakKosaIzolacija : Logika, IDatabaseObject
	{

		#region Atributi
		/// <summary>
		/// Grid category used only by Id; the other properties are hidden from the grid.
		/// </summary>
		public const string catSlojIzolacije = "1. Sloj kose izolacije";

		int _id;

        /// <summary>
        /// Slope type reference, resolved from TipKosineCollection.Instance through IdTipoviKosine.
        /// </summary>
        TipKosine _tipKosine;

		PredlozakSloj _predlozakSloj;
		/// <summary>
		/// Material reference, resolved from MaterijalCollection.Instance through IdMaterijali.
		/// </summary>
		Materijal _materijal;
 
        /// <summary>
        /// All four start at 0; unlike Udio in the heterogeneous preset, their setters accept any
        /// value.
        /// </summary>
        float _debljina1;
        float _debljina2;
        float _debljinaDdp;
        float _povrsina;
		#endregion // Atributi

		#region Constructors and destructor
		/// <summary>
		/// Create in memory object for the given layer preset
		/// </summary>
		/// <param name="sloj">PreselozakSloj into which PredlozakKosaIzolacija belongs</param>
		public PredlozakKosaIzolacija(PredlozakSloj sloj)
		{
			// The owner is set after SetupFields because that method resets _predlozakSloj to
			// null.
			SetupFields();
			_predlozakSloj = sloj;
		}
		/// <summary>
		/// Load from database
		/// </summary>
		/// <param name="Id">KosaIzolacija id in database</param>
		public PredlozakKosaIzolacija(int Id)
		{
			SetupFields();

			// When no row has this Id, Read fails and the object keeps its SetupFields defaults.
			System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakKoseIzolacije WHERE Id = '" + Id + "'");
			if (dr.Read())
			{
				FillObject(dr);
			}
			dr.Close();
		}
		/// <summary>
		/// Instantiate KosaIzolacija from database dataRow
		/// </summary>
		/// <param name="dr">DataBase dataReader</param>
		public PredlozakKosaIzolacija(System.Data.Common.DbDataReader dr)
		{
			// dr must already be on a row; the reader is left open for the caller, such as
			// PredlozakKosaIzolacijaCollection, to close.
			SetupFields();
			FillObject(dr);
		}
		void FillObject(System.Data.Common.DbDataReader dr)
		{
			try
			{
				// Column values are copied by InitializeObject; exceptions pass through unchanged
				// because throw; keeps the original stack.
				InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}
		void SetupFields()
		{
			// Must match the table name used in the Id query and in GetNextId.
			CorrespondingTable = "PredlozakKoseIzolacije";

		    _tipKosine = null;

			_predlozakSloj = null;
			_materijal = null;
			
			_debljina2 = 0;
            _debljina1 = 0;
            _debljinaDdp = 0;
            _povrsina = 0;
		}
		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
			GC.Collect();
		}
		#endregion // Constructors

		#region Properties
        [Basics.GlavniProjektVisible(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [System.ComponentModel.Browsable(false)]
        [Basics.SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Kosa izolacija"; }
        }

#region Bindable and non bindable properties
		/// <summary>
		/// Primary key, shown read-only; an unchanged assignment raises no notification.
		/// </summary>
		[DataBase(true)]
        [PrimaryKey(true)]
		[DisplayName("#"), Description("Identifikacijski broj sloja"), Category(catSlojIzolacije), ReadOnly(true)]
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
        /// Persisted integer form of the owner; the getter returns 0 while PredlozakSloja is null.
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
                // The temporary preset only provides the path to its building part's layer
                // collection, and the owner becomes the instance that Find(value) returns from it.
                PredlozakSloj ps = new PredlozakSloj(value);
                this.PredlozakSloja = ps.PredlozakGradjevniDio.PredlozakSlojevi.Find(value);
            }
        }
        #endregion
        #region TipKosine
        [Browsable(false)]
        public TipKosine TipKosine
        {
            get { return _tipKosine; }
            set
            {
                if (_tipKosine != value)
                {
                    _tipKosine = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// Persisted form of TipKosine; its setter replaces the reference with the lookup result
        /// for the given Id.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdTipoviKosine
        {
            get
            {
                if (TipKosine != null)
                    return TipKosine.Id;
                else
                    return 0;
            }
            set
            {
                TipKosine = TipKosineCollection.Instance.Find(value);
            }
        }
        #endregion
        #region Materijal
        [Browsable(false)]
        public Materijal Materijal
        {
            get { return _materijal; }
            set
            {
                if (_materijal != value)
                {
                    _materijal = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// Persisted form of Materijal, using the same lookup-on-set and 0-when-null pattern.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdMaterijali
        {
            get
            {
                if (Materijal != null)
                    return Materijal.Id;
                else
                    return 0;
            }
            set
            {
                Materijal = MaterijalCollection.Instance.Find(value);
            }
        }
        #endregion
        [DataBase(true)]
        [Browsable(false)]
        public float Debljina1
        {
            set
            {
                if (_debljina1 != value)
                {
                    _debljina1 = value;
                    OnPropertyValueChanged();
                }
            }
            get { return _debljina1; }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Debljina2
        {
            set
            {
                if (_debljina2 != value)
                {
                    _debljina2 = value;
                    OnPropertyValueChanged();
                }
            }
            get { return _debljina2; }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float DebljinaDdp
        {
            set
            {
                if (_debljinaDdp != value)
                {
                    _debljinaDdp = value;
                    OnPropertyValueChanged();
                }
            }
            get { return _debljinaDdp; }
        }
        /// <summary>
        /// Povrsina carries Browsable(false) and DataBase(true) like the thickness properties above
        /// it.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Povrsina
        {
            set
            {
                if (_povrsina != value)
                {
                    _povrsina = value;
                    OnPropertyValueChanged();
                }
            }
            get { return _povrsina; }
        }
#endregion // non bindable and bindable properties

		#endregion // Properties

        #region AditionalFunctions
        /// <summary>
        /// Returns the highest Id (+1) of Preset Inclined insulations
        /// </summary>		
        /// <param name="korisnickiPredlozak">If inclined insulation preset is created by user or new factory default</param>
        /// <returns>highest Id (+1) of Prest Inclined insulations</returns>
        public static int GetNextId(bool korisnickiPredlozak)
        {
            int nextId = 0;
            if (korisnickiPredlozak == false)
            {
                // Factory presets: the highest Id found with the user-preset threshold passed to
                // GetMaxId, plus one.
                nextId = ManageDB.GetMaxId("PredlozakKoseIzolacije", "Id", Basics.Settings.Instance.MinKorisnickiPredlozakId);
                nextId++;
            }
            else
            {
                nextId = ManageDB.GetMaxId("PredlozakKoseIzolacije", "Id");
                // User presets start at the threshold; for example, with threshold 1000 and a
                // highest Id of 12, the result is 1000, and with 1003 it is 1004.
                if (nextId < Basics.Settings.Instance.MinKorisnickiPredlozakId)
                    nextId = Basics.Settings.Instance.MinKorisnickiPredlozakId;
                else
                    nextId++;
            }
            return nextId;
        }
        #endregion // AdditionalFunctions
    }
    #endregion // PredlozakKose
}
