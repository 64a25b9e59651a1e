/*
 * Keeps a single, lazily built list of primary circulation loops that is filled from the
 * V3_PrimarneCirkulacije view. Each row becomes a heating-water or hot-water object, chosen by its
 * TipPrimarneCirkulacije column. Lookups go by key, by column values, by Id, or by boiler and
 * type. GetPrimarnaCirkulacija builds a new object from a boiler when none is found.
 */
using System;
using Basics;
using System.Data.SqlClient;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
	public class PrimarnaCirkulacijaGenericCollection : Collection
	{
        /// <summary>
        /// These values match TipPrimarneCirkulacije, which the constructor reads as the strings
        /// "0" and "1".
        /// </summary>
        public const int VODA_ZA_GRIJANJE = 0;
        public const int PTV = 1;

		private static PrimarnaCirkulacijaGenericCollection instance;
		private PrimarnaCirkulacijaGenericCollection()
		{
            ChildObject = this;
            // Every row of the view is read once here, so the list reflects the database at the
            // first access of Instance.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_PrimarneCirkulacije");
            while (dr.Read())
            {
                PrimarnaCirkulacijaGeneric pr = null;
                if (dr["TipPrimarneCirkulacije"].ToString() == "0")
                {
                    pr = new PrimarnaCirkulacijaGrijanje(dr);
                }
                else if (dr["TipPrimarneCirkulacije"].ToString() == "1")
                {
                    pr = new PrimarnaCirkulacijaPTV(dr);
                }
                Add(pr);
            }
            // The reader is closed after the loop, once all rows have been turned into objects.
            dr.Close();
            SubscribeEvents();
		}

		public static PrimarnaCirkulacijaGenericCollection Instance
		{
			get
			{
				if (instance == null)
				{
					// The first read of Instance runs the database query; later reads return the
					// same object.
					instance = new PrimarnaCirkulacijaGenericCollection();
				}
				return instance;
			}
			private set
			{
				instance = value;
			}
		}

		public override void Dispose()
		{
			UnsubscribeEvents();
			UnsubscribeChildObjects();
			List.Clear();
			// Clearing the shared instance means the next Instance access builds a new collection
			// and queries the view again.
			Instance = null;
		}

		private void SubscribeEvents()
		{
		}

		private void UnsubscribeEvents()
		{
		}

		public override void Add() { }
		public override void Add(object o)
		{
			base.Add(o);
		}
		public override void Remove(object o)
		{
			base.Remove(o);
		}
		
		public PrimarnaCirkulacijaGeneric this[int index]
		{
			get
			{
				return base[index] as PrimarnaCirkulacijaGeneric;
			}
		}

        public PrimarnaCirkulacijaGeneric Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as PrimarnaCirkulacijaGeneric;
		}
		
		public PrimarnaCirkulacijaGeneric Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as PrimarnaCirkulacijaGeneric;
		}
		
		public PrimarnaCirkulacijaGeneric Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as PrimarnaCirkulacijaGeneric;
		}
		
		/// <summary>
		/// This is a linear scan that returns the first item whose Id matches, or null when none
		/// does.
		/// </summary>
		public PrimarnaCirkulacijaGeneric Find(Int32 Id)
        {
            foreach (PrimarnaCirkulacijaGeneric _PrimarnaCirkulacijaGeneric in this)
			{
				if (_PrimarnaCirkulacijaGeneric.Id == Id)
				{
					return _PrimarnaCirkulacijaGeneric;
				}
			}
			return null;
		}

        public PrimarnaCirkulacijaGeneric GetObjectByTip(Int32 tip, Kotao kotao)
        {
            PrimarnaCirkulacijaGeneric ret = null;
            foreach (PrimarnaCirkulacijaGeneric _PrimarnaCirkulacijaGeneric in this)
            {
                // Both the boiler and the type must match, and the first such item wins.
                if (_PrimarnaCirkulacijaGeneric.Kotao == kotao && _PrimarnaCirkulacijaGeneric.TipPrimarneCirkulacije == tip)
                {
                    ret = _PrimarnaCirkulacijaGeneric;
                    break;
                }
            }
            return ret;
        }
        public PrimarnaCirkulacijaGeneric GetPrimarnaCirkulacija(Int32 tip, Kotao kotao)
        {
            PrimarnaCirkulacijaGeneric pc = null;
            pc = GetObjectByTip(tip, kotao);
            // With no stored match, tip 0 builds a heating loop and tip 1 a hot-water loop for the
            // boiler; any other tip returns null.
            if (pc == null)
            {
                if (tip == VODA_ZA_GRIJANJE)
                {
                    pc = new PrimarnaCirkulacijaGrijanje(kotao);
                }
                else if (tip == PTV)
                {
                    pc = new PrimarnaCirkulacijaPTV(kotao);
                }
            }
            return pc;
        }
	}
}
