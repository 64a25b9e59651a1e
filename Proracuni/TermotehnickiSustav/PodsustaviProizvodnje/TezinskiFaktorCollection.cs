/*
 * Builds two weighting-factor records in code, each tied to a Grad taken from GradCollection by
 * id, and keeps them in one lazily created shared collection. Each record carries two float arrays
 * of twelve entries. GetByGrad matches a Grad by reference. Dispose clears the list and drops the
 * instance, so the records are built again on next access.
 */
using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
    {
	public class TezinskiFaktorCollection : Collection
		{
		#region Constructors
		private TezinskiFaktorCollection()
			{
			this.ChildObject = this;
			// GradCollection.Instance is created or reused here, on the first
			// TezinskiFaktorCollection access.
			Grad grad_prvi = GradCollection.Instance.Find(25); 
			Grad grad_drugi = GradCollection.Instance.Find(32);

			// In both records the first array is zero from its fourth through tenth entries, and
			// the second array is identical.
			Add(new TezinskiFaktor(1, grad_prvi, new float[]
				{
				0.264f,	0.221f,	0.157f, 0, 0, 0, 0, 0, 0,	0,	0.133f,	0.225f
				},
			new float[]
				{
				0.085f,	0.077f,	0.085f, 0.082f,	0.085f, 0.082f,	0.085f,	0.085f, 0.082f,	0.085f,	0.082f,	0.085f
				}
			));
			Add(new TezinskiFaktor(2, grad_drugi, new float[]
				{
				0.226f,	0.248f,	0.189f, 0, 0, 0, 0, 0, 0,	0,	0.154f,	0.182f
				},
			new float[]
				{
				0.085f,	0.077f,	0.085f, 0.082f,	0.085f, 0.082f,	0.085f,	0.085f, 0.082f,	0.085f,	0.082f,	0.085f
				}
			));
			}
		#endregion

		#region Singleton
		private static TezinskiFaktorCollection instance;
		/// <summary>Singleton</summary>
		public static TezinskiFaktorCollection Instance
			{
			get
				{
				if (instance == null)
					{
					// Construction happens on the first access after startup or after Dispose.
					instance = new TezinskiFaktorCollection();
					}
				return instance;
				}
			private set { instance = value; }
			}
		#endregion

		#region IDisposable methods
		public override void Dispose()
			{
			this.List.Clear();
			instance = null;
			}
		#endregion

		#region Add/RemoveRow methods
		/// <summary>
		/// The parameterless Add is a no-op, so only the two constructor records exist.
		/// </summary>
		public override void Add()
			{
			return;
			}
		#endregion
		
		#region Overloaded Methods from Collection (Add, Foreach, Do objects)
		public new TezinskiFaktor this[int index]
			{
			get { return base[index] as TezinskiFaktor; }
			}
		public new TezinskiFaktor Find(object PrimaryKeyValue)
			{
			return base.Find(PrimaryKeyValue) as TezinskiFaktor;
			}
		public new TezinskiFaktor Find(string ColumnName, object ColumnValue)
			{
			return base.Find(ColumnName, ColumnValue) as TezinskiFaktor;
			}
		public new TezinskiFaktor Find(string[] ColumnNames, object[] ColumnValues)
			{
			return base.Find(ColumnNames, ColumnValues) as TezinskiFaktor;
			}
		public TezinskiFaktor Find(int Id)
			{
			foreach (TezinskiFaktor gradTezinski in this)
				if (gradTezinski.Id == Id)
					{
					return gradTezinski;
					}
			return null;
			}
		/// <summary>
		/// Compares Grad by reference, so only the exact objects handed out by GradCollection
		/// match; returns null if no record uses the given Grad.
		/// </summary>
		public TezinskiFaktor GetByGrad(Grad grad)
			{
			TezinskiFaktor gradTezinski = null;
			foreach (TezinskiFaktor grdTez in instance)
				if (grdTez.Grad == grad)
					{
					gradTezinski = grdTez;
					break;
					}
			return gradTezinski;
			}
		#endregion
		}
	}
