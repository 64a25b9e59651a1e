using System;
using System.Windows.Forms;
using System.ComponentModel;
using DataBase;
using Basics;

namespace Proracuni.GradjevniDijelovi{
	/// <summary>
	/// Container for heterogenous layer presets.
	/// Can be used as nonstatic objects 
	/// </summary>
    public class PredlozakHeterogeniSlojCollection : Collection
	{
		#region Atributi
        PredlozakSloj _predlozakSloj;
        #endregion // Atributi
        
		#region Constructors and destructor
        /// <summary>
		/// Loads all heterogenous layer presets form database table
		/// </summary>
        public PredlozakHeterogeniSlojCollection()
		{
            // Registers this subclass with the base collection before items are added.
            base.ChildObject = this;
            // Loads every mixed-layer template, whatever parent layer it belongs to; PredlozakSloj
            // stays null here.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakHeterogeniSlojevi");
			while (dr.Read())
			{
				// Each item reads its own row from the open reader, and the reader advances only
				// in this loop.
				PredlozakHeterogeniSloj testObject = new PredlozakHeterogeniSloj(dr);
				Add(testObject);
			}
			// The reader is closed only after the loop; an exception while building an item leaves
			// it open.
			dr.Close();
		}
        /// <summary>
        /// Loads all heterogenous layer presets for spescific layer preset
        /// </summary>
        /// <param name="predlozakSloj">Layer preset</param>
        public PredlozakHeterogeniSlojCollection(PredlozakSloj predlozakSloj)
        {
            base.ChildObject = this;
            _predlozakSloj = predlozakSloj;
            // Only templates whose parent layer Id matches are loaded, and the collection keeps
            // the parent for later use.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakHeterogeniSlojevi WHERE IdPredlozakSlojevi='" + predlozakSloj.Id + "'");
            while (dr.Read())
            {
                PredlozakHeterogeniSloj layerPresetHetero = new PredlozakHeterogeniSloj(dr);
                Add(layerPresetHetero);
            }
            dr.Close();
        }
        /// <summary>
        /// Clears all list entries of class instance
        /// </summary>
		public override void Dispose()
		{
			// Clears the list but does not release the items or their links.
			this.List.Clear();
        }
        #endregion // Constructors and destructor
		
		#region Properties
        [Browsable(false)]
        public PredlozakSloj PredlozakSloj
        {
            get { return _predlozakSloj; }
        }
		#endregion // Properties
		
		#region Collection Management
		/// <summary>
		/// Empty on purpose: items are created by the caller and passed to Add(object).
		/// </summary>
		public override void Add()
		{
		}
        /// <summary>
        /// Adds item to class instance and adds visual
        /// </summary>
        /// <param name="o">object to be added</param>
		public override void Add(object o)
		{
			base.Add(o);			
            // Each addition raises VisualChange, so loading a collection fires it once per row.
            OnVisualChange();
		}		
        /// <summary>
        /// Removes item from class instance and visual
        /// </summary>
        /// <param name="o">object to be removed</param>
        public override void Remove(object o)
		{
			// A null item is ignored, so no VisualChange is raised for it.
			if (o != null)
			{
				base.Remove(o);
                OnVisualChange();
			}
		}
		#endregion // Collection Management

		#region Search
		public PredlozakHeterogeniSloj this[int index]
		{
			// An item of another type comes back as null rather than throwing.
			get { return base[index] as PredlozakHeterogeniSloj; }
		}
        /// <summary>
        /// Generic search with primary key value
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns>null if PrimaryKeyValue not found</returns>
		public PredlozakHeterogeniSloj Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as PredlozakHeterogeniSloj;
		}
        /// <summary>
        /// Generic search parameterisation
        /// </summary>
        /// <param name="ColumnName">Search column name</param>
        /// <param name="ColumnValue">Search column value</param>
        /// <returns>null if search column value not found</returns>
		public new PredlozakHeterogeniSloj Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as PredlozakHeterogeniSloj;
		}
        /// <summary>
        /// Generic search parameterisation
        /// </summary>
        /// <param name="ColumnNames">Array of search column names</param>
        /// <param name="ColumnValues">Array od search column values</param>
        /// <returns>null if search columb value not found</returns>
		public PredlozakHeterogeniSloj Find(string[] ColumnNames, Object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as PredlozakHeterogeniSloj;
		}
        /// <summary>
        /// Search PredlozakHeterogeneous by id
        /// </summary>
        public PredlozakHeterogeniSloj Find(int Id)
        {
            // Linear search in list order; when two items share an Id the first one wins, and no
            // match gives null.
            foreach (PredlozakHeterogeniSloj g in this)
            {
                if (g.Id == Id)
                {
                    return g;
                }
            }
            return null;

        }
        #endregion // Search
        #region VisualChange
        public event EventHandler VisualChange;
        /// <summary>
        /// Raised when list items are added or removed
        /// </summary>
        void OnVisualChange()
        {
            // The event is not raised while the application is in the B2B state, and not at all
            // when no handler is attached.
            if (VisualChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.B2B)
                VisualChange(this, null);
        }
        #endregion // VisualChange
	}
}
