/*
 * Loads every row of the V3_TermotehnickiSustavi table into a singleton list of
 * TermotehnickiSustav objects that is created on first use. The list then follows zone changes.
 * The constructor runs a consistency check, reads all rows, and then subscribes to zone and
 * active-system events. Dispose detaches those handlers, clears the list and drops the instance,
 * so the next Instance read reloads from the database. Removing a zone also removes each system
 * linked to it along with that system's heating system. Clearing the active system makes the code
 * fall back to the first system of the active zone.
 */
using System;
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav
{
	public class TermotehnickiSustavCollection : Basics.Collection

	{
		static TermotehnickiSustavCollection instance;

		#region Constructors

		private TermotehnickiSustavCollection()
		{
			ChildObject = this;

			TableName = "V3_TermotehnickiSustavi";

			// Runs before the SELECT, so the table is checked against the TermotehnickiSustav type
			// before any rows are read.
			DataBase.ManageDB.ConsistencyCheck(typeof(TermotehnickiSustav), false, false);

			System.Data.Common.DbDataReader dr =
				 DataBase.ManageDB.GetDataReader("SELECT * FROM " + TableName);

			while (dr.Read())
			{
				TermotehnickiSustav TS =
					 new TermotehnickiSustav(dr);

				Add(TS);
			}

			dr.Close();
			// Subscribing only after all rows are added means the zone handlers never work on a
			// half-filled list.
			SubscribeEvents();
		}
		#endregion //Constructors

		public static TermotehnickiSustavCollection Instance
		{
			get
			{
				if (instance == null)

					instance = new TermotehnickiSustavCollection();

				return instance;
			}
			private set
			{
				instance = value;
			}
		}
		#region IDisposable Members

		public override void Dispose()
		{
			// Handlers are detached first, so a later zone removal or active-system change does
			// not reach this emptied, discarded instance.
			UnsubscribeEvents();
			UnsubscribeChildObjects();

			List.Clear();

			Instance = null;
		}

		private void SubscribeEvents()
		{
			Zone.ZonaCollection.Instance.ObjectAdded += ZonaCollection_ObjectAdded;
			Zone.ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
			SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
		}

		private void UnsubscribeEvents()
		{
			Zone.ZonaCollection.Instance.ObjectAdded -= ZonaCollection_ObjectAdded;
			Zone.ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
			SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;
		}
		#endregion

		#region Add
		public override void Add()
		{
			return;
		}

		public override void Add(object o)
		{
			base.Add(o);
		}
		#endregion Add

		#region Remove

		public override void Remove(object o)
		{
			base.Remove(o);
		}
		#endregion Remove

		#region Find

		public new TermotehnickiSustav this[int index]
		{
			get
			{
				return base[index] as TermotehnickiSustav;
			}
		}
		public new TermotehnickiSustav Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as TermotehnickiSustav;
		}
		public new TermotehnickiSustav Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as TermotehnickiSustav;
		}
		public new TermotehnickiSustav Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as TermotehnickiSustav;
		}
		public new TermotehnickiSustav Find(int Id)
		{
			foreach (TermotehnickiSustav ts in this)
			{
				if (ts.Id == Id)
					return ts;
			}
			return null;
		}

		public TermotehnickiSustav GetObjectByZone(Zone.Zona zona)
		{
			// Iterates Instance rather than this, which is the same list while the singleton is in
			// use. It returns the first system whose Zona is == to the argument, so a zone with
			// several systems yields only the one loaded earliest.
			foreach (TermotehnickiSustav ts in Instance)
			{
				if (ts.Zona == zona)
					return ts;
			}
			return null;
		}
		public List<TermotehnickiSustav> GetObjectListByZone(Zone.Zona zona)
		{
			List<TermotehnickiSustav> list = new List<TermotehnickiSustav>();

			foreach (TermotehnickiSustav ts in Instance)
			{
				if (ts.Zona == zona)
					list.Add(ts);
			}
			return list;
		}
		#endregion Find

		/// <summary>
		/// Adding a zone creates no system here.
		/// </summary>
		void ZonaCollection_ObjectAdded(object sender, EventArgs e)
		{

		}

		void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
		{
			// Matches are gathered into a separate list first, so Remove can change this
			// collection without breaking the loop. The cast throws if e is not
			// CollectionEventArgs. If its object is not a Zona, the lookup runs with null and
			// matches systems that have no zone.
			List<TermotehnickiSustav> list =
				GetObjectListByZone(((Basics.CollectionEventArgs)e).o as Proracuni.Zone.Zona);

			foreach (TermotehnickiSustav ts in list)
			{
				// The linked heating system is removed before the system itself.
				SustavGrijanjaCollection.Instance.RemoveSustavGrijanja(ts);

				if (ts != null)
					Remove(ts);
			}
		}

		void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
		{
			// Only a cleared selection is replaced. The first system of the active zone is chosen,
			// and the selection stays null if that zone has no system or the active zone is not a
			// Zona.
			if (SharedGlobals.Instance.ActiveTermotehnickiSustav == null)
			{
				Zone.Zona zona = SharedGlobals.Instance.ActiveZona as Zone.Zona;
				SharedGlobals.Instance.ActiveTermotehnickiSustav = GetObjectByZone(zona);
			}
		}
	}
}
