/*
 * Loads every row of the V3_PodsustaviRazvodaZraka view into one lazily created shared collection,
 * wrapping each row in a PodsustavRazvodaZraka. Every item added through Add(object) has its
 * ProracunChanged event routed to this collection, and Remove(object) detaches it again. The
 * collection passes these on through its static ProracunChanged event. GetListBy and
 * Remove(system) select items whose heating or cooling system is the given object by reference.
 * Dispose empties the list and drops the shared instance, so the next Instance access rereads the
 * table.
 */
using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda
    {
	public class PodsustavRazvodaZrakaCollection : Collection
		{	
		#region Constructors
		private PodsustavRazvodaZrakaCollection()
			{
			this.ChildObject = this;

			//ucitavanje tablice iz lokalne baze
			System.Data.Common.DbDataReader dataReader = DataBase.ManageDB.GetDataReader(@"SELECT * FROM V3_PodsustaviRazvodaZraka");
			// Each row goes through the overridden Add(object), so loaded items are subscribed to
			// exactly as items added later would be.
			while (dataReader.Read())
				{
				PodsustavRazvodaZraka podsustav = new PodsustavRazvodaZraka(dataReader);
				this.Add(podsustav);
				}
			dataReader.Close();
			}
		#endregion

		#region Create Singleton
		private static PodsustavRazvodaZrakaCollection instance;
		/// <summary>Singleton</summary>
		public static PodsustavRazvodaZrakaCollection Instance
			{
			get
				{
				// Built on first access; once Dispose has set the field back to null, the next
				// access runs the constructor again and reloads from the database.
				if (instance == null)
					{
					instance = new PodsustavRazvodaZrakaCollection();
					}
				return instance;
				}
			private set { instance = value; }
			}
		#endregion

		#region IDisposable method
		/// <summary>
		/// Handlers are detached before the list is cleared, then the instance is forgotten so a
		/// fresh one is built on demand.
		/// </summary>
		public override void Dispose()
			{			
			UnsubscribeEvents();
			this.UnsubscribeChildObjects();
			this.List.Clear();
			instance = null;
			}
		#endregion

		#region Subscribe and Unsubscribe methods for dynamic events
		private void SubscribeEvents()
			{			
			}

		private void UnsubscribeEvents()
			{
			}
		#endregion

		#region Add/RemoveRow methods
		/// <summary>
		/// The parameterless Add is a no-op, so items enter only from the table or through
		/// Add(object).
		/// </summary>
		public override void Add()
			{
			return;
			}
		/// <summary>
		/// Callers pass a PodsustavRazvodaZraka here: the item is stored and its ProracunChanged is
		/// wired to the forwarding handler.
		/// </summary>
		public override void Add(object o)
			{
			base.Add(o);
			(o as PodsustavRazvodaZraka).ProracunChanged += new EventHandler(PodsustavRazvoda_ProracunChanged);
			}
		public override void Remove(object o)
			{
			(o as PodsustavRazvodaZraka).ProracunChanged -= new EventHandler(PodsustavRazvoda_ProracunChanged);
			base.Remove(o);
			}
		#endregion

		#region Overloaded Methods from Collection (Add, Foreach, Do objects)
		public new PodsustavRazvodaZraka this[int index]
			{
			get { return base[index] as PodsustavRazvodaZraka; }
			}
		
		public new PodsustavRazvodaZraka Find(object PrimaryKeyValue)
			{
			return base.Find(PrimaryKeyValue) as PodsustavRazvodaZraka;
			}

		public new PodsustavRazvodaZraka Find(string ColumnName, object ColumnValue)
			{
			return base.Find(ColumnName, ColumnValue) as PodsustavRazvodaZraka;
			}

		public new PodsustavRazvodaZraka Find(string[] ColumnNames, object[] ColumnValues)
			{
			return base.Find(ColumnNames, ColumnValues) as PodsustavRazvodaZraka;
			}

		/// <summary>
		/// Linear scan on Id that returns the first match, or null when no item has that Id.
		/// </summary>
		public PodsustavRazvodaZraka Find(int Id)
			{
			foreach (PodsustavRazvodaZraka podsustav in this)
				if (podsustav.Id == Id)
					{
					return podsustav;
					}
			return null;
			}

 		/// <summary>
 		/// Always returns a new list, empty when the argument is null or nothing matches.
 		/// </summary>
 		public List<PodsustavRazvodaZraka> GetListBy(SustavGrijanja podsustavGrijanja)
			{
			List<PodsustavRazvodaZraka> list = new List<PodsustavRazvodaZraka>();
			if (podsustavGrijanja != null)
				foreach (PodsustavRazvodaZraka tpr in PodsustavRazvodaZrakaCollection.Instance)
					if (podsustavGrijanja == tpr.SustavGrijanja)
						list.Add(tpr);
			return list;
			}

		public void Remove(SustavGrijanja sustavGrijanja)
			{
			// Walks from the last index down, so a removal does not shift entries that are still
			// to be checked.
			if (sustavGrijanja != null)
				for (int i = this.Count - 1; i >= 0; i--)
						if (PodsustavRazvodaZrakaCollection.Instance[i].SustavGrijanja == sustavGrijanja)
                        this.Remove(PodsustavRazvodaZrakaCollection.Instance[i]);
			}
			
		public List<PodsustavRazvodaZraka> GetListBy(SustavHladenja sustavHladjenja)
			{
			List<PodsustavRazvodaZraka> list = new List<PodsustavRazvodaZraka>();
			if (sustavHladjenja != null)
				foreach (PodsustavRazvodaZraka tpr in PodsustavRazvodaZrakaCollection.Instance)
					if (sustavHladjenja == tpr.SustavHladenja)
						list.Add(tpr);
			return list;
			}

		public void Remove(SustavHladenja sustavHladjenja)
			{
			if (sustavHladjenja != null)
				for (int i = this.Count - 1; i >= 0; i--)
					if (PodsustavRazvodaZrakaCollection.Instance[i].SustavHladenja == sustavHladjenja)
                        this.Remove(PodsustavRazvodaZrakaCollection.Instance[i]);
			}
		#endregion

		private void PodsustavRazvoda_ProracunChanged(object sender, EventArgs e)
			{
			OnProracunChanged(sender);
			}
		public static event EventHandler ProracunChanged;
		/// <summary>
		/// The event fires only when it has handlers, the global events flag is set and the
		/// application is not serializing data; the changed item is the sender and the event args
		/// are null.
		/// </summary>
		public void OnProracunChanged(object podsustavRazvoda)
			{
			if (ProracunChanged != null)
				if (SharedGlobals.Instance.GlobalEventsFlag)
					if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SerializingData)
						ProracunChanged(podsustavRazvoda, null);
			}


		}
	}
