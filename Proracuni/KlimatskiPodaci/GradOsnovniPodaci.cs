/*
 * Keeps one city's climate figures, five float series of twelve monthly values plus a yearly one,
 * and mirrors every change into a working database and a template database. Each data setter
 * writes its own column at once. A static flag shared by all instances decides whether the
 * template database and SetKorisnickaPromjena are also touched. One constructor inserts a new row
 * in both databases and adds the object to GradOsnovniPodaciCollection, while the other two load
 * an existing row with the flag switched off. String wrappers format values to one decimal and
 * pass parsed text back through the setters, and Dispose removes the row from both databases.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Basics;
using DataBase;

namespace Proracuni.KlimatskiPodaci
{
	/// <summary>
	/// Climate figures for one city, keyed by IdGradovi. Each climate series has twelve monthly
	/// values (suffixes 1 to 12) and one yearly value (suffix God), stored as float columns of
	/// table GradoviOsnovniPodaci.
	/// </summary>
	public class GradOsnovniPodaci : Logika, IDatabaseObject
	{
		#region Properties

        /// <summary>
        /// Process-wide switch read by every data setter. When true, a changed value is also
        /// written to the template database and the user-change flag is set. The constructors that
        /// load from the database turn it off while filling and back on afterwards.
        /// </summary>
        private static bool _updateTemplate = true;

		/// <summary>
		/// Public constants are copied into any assembly that references them at build time, so a
		/// changed text only shows there after that assembly is rebuilt. IdGradovi is grouped under
		/// this text through its Category attribute.
		/// </summary>
		public const string category = "Grad - osnovni podaci";
		public const string categoryDesc = "Prikazuje osnovne podatke o gradu";

		/// <summary>
		/// ReadOnly, DisplayName, Description and Category are standard component-model attributes,
		/// so a property grid lists the key as "#" under the category above and offers no editor
		/// for it.
		/// </summary>
		[PrimaryKey(true)]
		[ReadOnly(true)]
		[DisplayName("#")]
		[DataBase(true)]
		[Description("Identifikacijski broj grada")]
		[Category(category)]
		public int IdGradovi
		{
			// Reading the key runs no query. It returns what the constructor or LoadData last
			// stored, or 0 before either has run.
			get { return idGradovi; }
			// The private setter raises a change notification but never writes to a database,
			// because the key is not meant to change after the row exists.
			private set
			{
				// When LoadData reads the id this object already holds, this test fails and no
				// notification is raised for the key.
				if (idGradovi != value)
				{
					idGradovi = value;
					OnPropertyValueChanged();
				}
			}
		}
		/// <summary>
		/// The setters' UPDATEs are keyed on this value, so a setter run while it still holds the
		/// default 0 builds its statement for key 0 rather than for a real city.
		/// </summary>
		int idGradovi;

		/// <summary>
		/// Browsable(false) hides the property from property grids. Some properties list this
		/// attribute first and others second, and attribute order has no effect in C#.
		/// </summary>
		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_1
		{
			// The getter returns the cached field and runs no query, so changes made to the row by
			// other code are not seen until the object is loaded again.
			get { return theta_mm_1; }
			set
			{
				// Every data setter follows this pattern. Equal values are ignored, so no
				// notification and no SQL are produced. A changed value is stored before the
				// UPDATE is built, because the statement reads the current field. The UPDATE
				// always goes to the working database, and goes to the template database and sets
				// the user-change flag only while the static flag is true.
				if (theta_mm_1 != value)
				{
					theta_mm_1 = value;
					// Listeners hear of the change before any SQL runs, so they see the new value
					// even if the UPDATE below then throws.
					OnPropertyValueChanged();
					// The column name passed here must match the property name exactly, otherwise
					// a different column is updated or the statement fails.
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_1");
					// If this call throws, the field keeps the new value, the notification has
					// already gone out and the template database is never reached, so the object
					// and the two databases can disagree.
					ManageDB.ExecuteNonQuery(sql);
					// The static flag is read at the moment of each assignment, so a loading
					// constructor running for another city at the same time changes what this
					// setter does.
					if (_updateTemplate)
					{
						// Both databases receive the same statement text, built once above, so
						// they get the same value for this column.
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		/// <summary>
		/// The field is private by default, so only code in this class reaches it. The
		/// strTheta_mm_1 getter reads it directly instead of going through the property.
		/// </summary>
		float theta_mm_1;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_mm_2
		{
			get { return theta_mm_2; }
			set
			{
				// Equality is exact. With the field at 2.5, assigning 2.5000002 passes the test
				// and writes to both databases, although both values display as "2.5".
				if (theta_mm_2 != value)
				{
					theta_mm_2 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_2");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_2;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_3
		{
			get { return theta_mm_3; }
			set
			{
				if (theta_mm_3 != value)
				{
					theta_mm_3 = value;
					OnPropertyValueChanged();
					// Each setter sends one UPDATE per changed column. Filling twelve months one
					// by one costs twelve statements against the working database and, with the
					// flag on, twelve more against the template.
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_3");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_3;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_4
		{
			get { return theta_mm_4; }
			set
			{
				// Because NaN never equals itself, assigning float.NaN passes this test every
				// time, even when the field already holds NaN, and each such assignment issues the
				// writes again.
				if (theta_mm_4 != value)
				{
					theta_mm_4 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_4");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_4;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_mm_5
		{
			get { return theta_mm_5; }
			set
			{
				if (theta_mm_5 != value)
				{
					theta_mm_5 = value;
					// The notification is raised after the field is set, so a handler that reads
					// strTheta_mm_5 already gets the new text.
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_5");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_5;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_6
		{
			get { return theta_mm_6; }
			set
			{
				if (theta_mm_6 != value)
				{
					theta_mm_6 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_6");
					ManageDB.ExecuteNonQuery(sql);
					// With the flag off, as during the two loading constructors, only this
					// working-database UPDATE runs for the column and SetKorisnickaPromjena is not
					// called.
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_6;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_7
		{
			get { return theta_mm_7; }
			set
			{
				if (theta_mm_7 != value)
				{
					theta_mm_7 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_7");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_7;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_8
		{
			get { return theta_mm_8; }
			set
			{
				if (theta_mm_8 != value)
				{
					theta_mm_8 = value;
					OnPropertyValueChanged();
					// An exception from ExecuteNonQuery is not caught in any setter. It reaches
					// whatever assigned the value, including the string wrappers and LoadData.
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_8");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_8;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_mm_9
		{
			get { return theta_mm_9; }
			set
			{
				if (theta_mm_9 != value)
				{
					theta_mm_9 = value;
					OnPropertyValueChanged();
					// No range check is made. Negative values, zero and very large floats are
					// stored and written as given.
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_9");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_9;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_mm_10
		{
			get { return theta_mm_10; }
			set
			{
				if (theta_mm_10 != value)
				{
					theta_mm_10 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_10");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_10;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_mm_11
		{
			get { return theta_mm_11; }
			set
			{
				if (theta_mm_11 != value)
				{
					theta_mm_11 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_11");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_11;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_mm_12
		{
			get { return theta_mm_12; }
			set
			{
				if (theta_mm_12 != value)
				{
					theta_mm_12 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_12");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_12;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_mm_God
		{
			get { return theta_mm_God; }
			set
			{
				// The yearly value is a column of its own. No setter computes it from the twelve
				// months, and changing a month leaves it untouched.
				if (theta_mm_God != value)
				{
					theta_mm_God = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_mm_God");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_mm_God;

		/// <summary>
		/// This series repeats the layout of the first: months 1 to 12, then God, each with its own
		/// column, field and setter.
		/// </summary>
		[Browsable(false)]
		[DataBase(true)]
		public float Theta_sdm_1
		{
			get { return theta_sdm_1; }
			set
			{
				if (theta_sdm_1 != value)
				{
					theta_sdm_1 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_1");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_1;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_sdm_2
		{
			get { return theta_sdm_2; }
			set
			{
				if (theta_sdm_2 != value)
				{
					theta_sdm_2 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_2");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_2;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_sdm_3
		{
			get { return theta_sdm_3; }
			set
			{
				// Example trace: with the field at 3.0, assigning 3.0 gives no write. Assigning
				// -1.5 sets the field, notifies, sends one UPDATE to the working database and,
				// with the flag on, a second to the template plus SetKorisnickaPromjena(true).
				if (theta_sdm_3 != value)
				{
					theta_sdm_3 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_3");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_3;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_4
		{
			get { return theta_sdm_4; }
			set
			{
				if (theta_sdm_4 != value)
				{
					theta_sdm_4 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_4");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_4;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_sdm_5
		{
			get { return theta_sdm_5; }
			set
			{
				if (theta_sdm_5 != value)
				{
					theta_sdm_5 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_5");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_5;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_6
		{
			get { return theta_sdm_6; }
			set
			{
				if (theta_sdm_6 != value)
				{
					theta_sdm_6 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_6");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_6;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_7
		{
			get { return theta_sdm_7; }
			set
			{
				if (theta_sdm_7 != value)
				{
					theta_sdm_7 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_7");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_7;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_8
		{
			get { return theta_sdm_8; }
			set
			{
				if (theta_sdm_8 != value)
				{
					theta_sdm_8 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_8");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_8;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_9
		{
			get { return theta_sdm_9; }
			set
			{
				if (theta_sdm_9 != value)
				{
					theta_sdm_9 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_9");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_9;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_sdm_10
		{
			get { return theta_sdm_10; }
			set
			{
				if (theta_sdm_10 != value)
				{
					theta_sdm_10 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_10");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_10;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_11
		{
			get { return theta_sdm_11; }
			set
			{
				if (theta_sdm_11 != value)
				{
					theta_sdm_11 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_11");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_11;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_12
		{
			get { return theta_sdm_12; }
			set
			{
				if (theta_sdm_12 != value)
				{
					theta_sdm_12 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_12");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_12;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_sdm_God
		{
			get { return theta_sdm_God; }
			set
			{
				// Nothing ties this yearly value to Theta_sdm_1 through Theta_sdm_12. A caller
				// that changes months must set it separately if it should follow them.
				if (theta_sdm_God != value)
				{
					theta_sdm_God = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_sdm_God");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_sdm_God;

		/// <summary>
		/// Nothing in this class compares Theta_min values with the matching Theta_max values, so a
		/// minimum above its maximum is stored and written like any other float.
		/// </summary>
		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_1
		{
			get { return theta_min_1; }
			set
			{
				if (theta_min_1 != value)
				{
					theta_min_1 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_1");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_1;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_2
		{
			get { return theta_min_2; }
			set
			{
				if (theta_min_2 != value)
				{
					theta_min_2 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_2");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_2;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_min_3
		{
			get { return theta_min_3; }
			set
			{
				if (theta_min_3 != value)
				{
					theta_min_3 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_3");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_3;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_4
		{
			get { return theta_min_4; }
			set
			{
				if (theta_min_4 != value)
				{
					theta_min_4 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_4");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_4;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_min_5
		{
			get { return theta_min_5; }
			set
			{
				if (theta_min_5 != value)
				{
					theta_min_5 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_5");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_5;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_min_6
		{
			get { return theta_min_6; }
			set
			{
				if (theta_min_6 != value)
				{
					theta_min_6 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_6");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_6;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_7
		{
			get { return theta_min_7; }
			set
			{
				if (theta_min_7 != value)
				{
					theta_min_7 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_7");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_7;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_8
		{
			get { return theta_min_8; }
			set
			{
				if (theta_min_8 != value)
				{
					theta_min_8 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_8");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_8;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_min_9
		{
			get { return theta_min_9; }
			set
			{
				if (theta_min_9 != value)
				{
					theta_min_9 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_9");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_9;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_min_10
		{
			get { return theta_min_10; }
			set
			{
				if (theta_min_10 != value)
				{
					theta_min_10 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_10");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_10;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_min_11
		{
			get { return theta_min_11; }
			set
			{
				if (theta_min_11 != value)
				{
					theta_min_11 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_11");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_11;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_12
		{
			get { return theta_min_12; }
			set
			{
				if (theta_min_12 != value)
				{
					theta_min_12 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_12");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_12;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_min_God
		{
			get { return theta_min_God; }
			set
			{
				if (theta_min_God != value)
				{
					theta_min_God = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_min_God");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_min_God;

		/// <summary>
		/// Theta_max_n and Theta_min_n for the same n are separate columns written by separate
		/// statements. Changing both takes two UPDATEs, and they do not run as one unit.
		/// </summary>
		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_1
		{
			get { return theta_max_1; }
			set
			{
				if (theta_max_1 != value)
				{
					theta_max_1 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_1");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_1;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_max_2
		{
			get { return theta_max_2; }
			set
			{
				if (theta_max_2 != value)
				{
					theta_max_2 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_2");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_2;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_3
		{
			get { return theta_max_3; }
			set
			{
				if (theta_max_3 != value)
				{
					theta_max_3 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_3");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_3;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_4
		{
			get { return theta_max_4; }
			set
			{
				if (theta_max_4 != value)
				{
					theta_max_4 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_4");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_4;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_5
		{
			get { return theta_max_5; }
			set
			{
				if (theta_max_5 != value)
				{
					theta_max_5 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_5");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_5;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_6
		{
			get { return theta_max_6; }
			set
			{
				if (theta_max_6 != value)
				{
					theta_max_6 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_6");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_6;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_7
		{
			get { return theta_max_7; }
			set
			{
				if (theta_max_7 != value)
				{
					theta_max_7 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_7");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_7;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_max_8
		{
			get { return theta_max_8; }
			set
			{
				if (theta_max_8 != value)
				{
					theta_max_8 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_8");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_8;

		[DataBase(true)]
		[Browsable(false)]
		public float Theta_max_9
		{
			get { return theta_max_9; }
			set
			{
				if (theta_max_9 != value)
				{
					theta_max_9 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_9");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_9;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_max_10
		{
			get { return theta_max_10; }
			set
			{
				if (theta_max_10 != value)
				{
					theta_max_10 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_10");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_10;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_max_11
		{
			get { return theta_max_11; }
			set
			{
				if (theta_max_11 != value)
				{
					theta_max_11 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_11");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_11;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_max_12
		{
			get { return theta_max_12; }
			set
			{
				if (theta_max_12 != value)
				{
					theta_max_12 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_12");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_12;

		[Browsable(false)]
		[DataBase(true)]
		public float Theta_max_God
		{
			get { return theta_max_God; }
			set
			{
				if (theta_max_God != value)
				{
					theta_max_God = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "Theta_max_God");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float theta_max_God;

		/// <summary>
		/// This series follows the same pattern. LoadData reads it after the four Theta series, so
		/// it is the part left unchanged if an earlier column fails to parse.
		/// </summary>
		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_1
		{
			get { return v_mm_1; }
			set
			{
				if (v_mm_1 != value)
				{
					v_mm_1 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_1");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_1;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_2
		{
			get { return v_mm_2; }
			set
			{
				if (v_mm_2 != value)
				{
					v_mm_2 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_2");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_2;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_3
		{
			get { return v_mm_3; }
			set
			{
				if (v_mm_3 != value)
				{
					v_mm_3 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_3");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_3;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_4
		{
			get { return v_mm_4; }
			set
			{
				if (v_mm_4 != value)
				{
					v_mm_4 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_4");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_4;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_5
		{
			get { return v_mm_5; }
			set
			{
				if (v_mm_5 != value)
				{
					v_mm_5 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_5");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_5;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_6
		{
			get { return v_mm_6; }
			set
			{
				if (v_mm_6 != value)
				{
					v_mm_6 = value;
					OnPropertyValueChanged();
					// The flag is static, so every instance follows it at once. No member here
					// keeps one city's edits out of the template while another city's edits go in.
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_6");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_6;

		[Browsable(false)]
		[DataBase(true)]
		public float V_mm_7
		{
			get { return v_mm_7; }
			set
			{
				if (v_mm_7 != value)
				{
					v_mm_7 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_7");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_7;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_8
		{
			get { return v_mm_8; }
			set
			{
				if (v_mm_8 != value)
				{
					v_mm_8 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_8");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_8;

		[Browsable(false)]
		[DataBase(true)]
		public float V_mm_9
		{
			get { return v_mm_9; }
			set
			{
				if (v_mm_9 != value)
				{
					v_mm_9 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_9");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_9;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_10
		{
			get { return v_mm_10; }
			set
			{
				if (v_mm_10 != value)
				{
					v_mm_10 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_10");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_10;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_11
		{
			get { return v_mm_11; }
			set
			{
				if (v_mm_11 != value)
				{
					v_mm_11 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_11");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_11;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_12
		{
			get { return v_mm_12; }
			set
			{
				if (v_mm_12 != value)
				{
					v_mm_12 = value;
					OnPropertyValueChanged();
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_12");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_12;

		[DataBase(true)]
		[Browsable(false)]
		public float V_mm_God
		{
			get { return v_mm_God; }
			set
			{
				if (v_mm_God != value)
				{
					v_mm_God = value;
					OnPropertyValueChanged();
					// The yearly value gets no special handling. With the flag on, editing it also
					// calls SetKorisnickaPromjena(true), just as for a monthly value.
					string sql = ManageDB.CreateSQLUpdate(this, "V_mm_God");
					ManageDB.ExecuteNonQuery(sql);
					if (_updateTemplate)
					{
						ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
						ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		float v_mm_God;

		/// <summary>
		/// Text form of each value, rounded to one decimal. For example, 2.46 displays as "2.5".
		/// The setter does not keep this rounding.
		/// </summary>
		[Browsable(false)]
		public string strTheta_mm_1
		{
			get { return string.Format("{0:0.0}", theta_mm_1); }
			set
			{
				float val;
				// Unparseable, empty or null text leaves the value as it was. Parsing follows the
				// current culture, so "2,5" and "2.5" may read differently.
				// Assigning through the property, not the field, keeps the database writes and the
				// change notification.
				if (float.TryParse(value, out val)) Theta_mm_1 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_2
		{
			// The getter formats with the current culture and no group separator. 1234.56 shows as
			// "1234.6", and in a culture that uses a comma as decimal mark it shows as "1234,6".
			get { return string.Format("{0:0.0}", theta_mm_2); }
			set
			{
				float val;
				// If a user interface writes the shown text back unchanged, the value is rounded.
				// A field of 2.46 shows "2.5", and writing "2.5" back stores 2.5 and issues the
				// database writes.
				if (float.TryParse(value, out val)) Theta_mm_2 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_3
		{
			get { return string.Format("{0:0.0}", theta_mm_3); }
			set
			{
				float val;
				// float.TryParse without a style argument allows surrounding white space, a
				// leading sign, exponents and group separators, so " 3.5 " parses as 3.5 and "1e2"
				// as 100.
				if (float.TryParse(value, out val)) Theta_mm_3 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_4
		{
			get { return string.Format("{0:0.0}", theta_mm_4); }
			set
			{
				float val;
				// Group separators are skipped while parsing. Where the current culture groups
				// thousands with a dot, "2.5" is read as 25, not 2.5.
				if (float.TryParse(value, out val)) Theta_mm_4 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_5
		{
			get { return string.Format("{0:0.0}", theta_mm_5); }
			set
			{
				float val;
				// Text that parses to the value already held causes no writes. With the field at
				// 2.5, "2.50" is stopped by the setter's equality test.
				if (float.TryParse(value, out val)) Theta_mm_5 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_6
		{
			get { return string.Format("{0:0.0}", theta_mm_6); }
			set
			{
				float val;
				// Zero shows as "0.0", because the format demands one digit on each side of the
				// decimal mark. 0.04 also shows as "0.0".
				if (float.TryParse(value, out val)) Theta_mm_6 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_7
		{
			get { return string.Format("{0:0.0}", theta_mm_7); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_mm_7 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_8
		{
			get { return string.Format("{0:0.0}", theta_mm_8); }
			set
			{
				float val;
				// A rejected string gives no feedback. The setter just returns, and a later read
				// of the property shows the unchanged value.
				if (float.TryParse(value, out val)) Theta_mm_8 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_9
		{
			get { return string.Format("{0:0.0}", theta_mm_9); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_mm_9 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_10
		{
			get { return string.Format("{0:0.0}", theta_mm_10); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_mm_10 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_11
		{
			get { return string.Format("{0:0.0}", theta_mm_11); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_mm_11 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_12
		{
			get { return string.Format("{0:0.0}", theta_mm_12); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_mm_12 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_mm_God
		{
			get { return string.Format("{0:0.0}", theta_mm_God); }
			set
			{
				float val;
				// The yearly wrapper works like the monthly ones. Typing a new yearly value does
				// not touch the months.
				if (float.TryParse(value, out val)) Theta_mm_God = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_1
		{
			get { return string.Format("{0:0.0}", theta_sdm_1); }
			set
			{
				float val;
				// Each wrapper calls the matching data property, so every rule of that setter,
				// including the static template flag, applies to text input as well.
				if (float.TryParse(value, out val)) Theta_sdm_1 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_2
		{
			get { return string.Format("{0:0.0}", theta_sdm_2); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_2 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_3
		{
			get { return string.Format("{0:0.0}", theta_sdm_3); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_3 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_4
		{
			get { return string.Format("{0:0.0}", theta_sdm_4); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_4 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_5
		{
			get { return string.Format("{0:0.0}", theta_sdm_5); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_5 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_6
		{
			get { return string.Format("{0:0.0}", theta_sdm_6); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_6 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_7
		{
			get { return string.Format("{0:0.0}", theta_sdm_7); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_7 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_8
		{
			get { return string.Format("{0:0.0}", theta_sdm_8); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_8 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_9
		{
			get { return string.Format("{0:0.0}", theta_sdm_9); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_9 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_10
		{
			get { return string.Format("{0:0.0}", theta_sdm_10); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_10 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_11
		{
			get { return string.Format("{0:0.0}", theta_sdm_11); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_11 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_12
		{
			get { return string.Format("{0:0.0}", theta_sdm_12); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_12 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_sdm_God
		{
			get { return string.Format("{0:0.0}", theta_sdm_God); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_sdm_God = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_1
		{
			get { return string.Format("{0:0.0}", theta_min_1); }
			set
			{
				float val;
				// Negative text such as "-12.3" parses and is stored as -12.3 through Theta_min_1.
				if (float.TryParse(value, out val)) Theta_min_1 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_2
		{
			get { return string.Format("{0:0.0}", theta_min_2); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_2 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_3
		{
			// Display keeps the sign of negative values, so -7.26 shows as "-7.3".
			get { return string.Format("{0:0.0}", theta_min_3); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_3 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_4
		{
			get { return string.Format("{0:0.0}", theta_min_4); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_4 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_5
		{
			get { return string.Format("{0:0.0}", theta_min_5); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_5 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_6
		{
			get { return string.Format("{0:0.0}", theta_min_6); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_6 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_7
		{
			get { return string.Format("{0:0.0}", theta_min_7); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_7 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_8
		{
			get { return string.Format("{0:0.0}", theta_min_8); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_8 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_9
		{
			get { return string.Format("{0:0.0}", theta_min_9); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_9 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_10
		{
			get { return string.Format("{0:0.0}", theta_min_10); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_10 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_11
		{
			get { return string.Format("{0:0.0}", theta_min_11); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_11 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_12
		{
			get { return string.Format("{0:0.0}", theta_min_12); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_12 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_min_God
		{
			get { return string.Format("{0:0.0}", theta_min_God); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_min_God = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_1
		{
			get { return string.Format("{0:0.0}", theta_max_1); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_1 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_2
		{
			get { return string.Format("{0:0.0}", theta_max_2); }
			set
			{
				float val;
				// The wrappers hold no state of their own. Each read reformats the current field,
				// so the text always follows the last value set.
				if (float.TryParse(value, out val)) Theta_max_2 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_3
		{
			get { return string.Format("{0:0.0}", theta_max_3); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_3 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_4
		{
			get { return string.Format("{0:0.0}", theta_max_4); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_4 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_5
		{
			get { return string.Format("{0:0.0}", theta_max_5); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_5 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_6
		{
			get { return string.Format("{0:0.0}", theta_max_6); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_6 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_7
		{
			get { return string.Format("{0:0.0}", theta_max_7); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_7 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_8
		{
			get { return string.Format("{0:0.0}", theta_max_8); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_8 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_9
		{
			get { return string.Format("{0:0.0}", theta_max_9); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_9 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_10
		{
			get { return string.Format("{0:0.0}", theta_max_10); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_10 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_11
		{
			get { return string.Format("{0:0.0}", theta_max_11); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_11 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_12
		{
			get { return string.Format("{0:0.0}", theta_max_12); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_12 = val;
			}
		}

		[Browsable(false)]
		public string strTheta_max_God
		{
			get { return string.Format("{0:0.0}", theta_max_God); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) Theta_max_God = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_1
		{
			get { return string.Format("{0:0.0}", v_mm_1); }
			set
			{
				float val;
				// TryParse sets val to 0 when it fails, but val is used only on success, so a
				// failed parse never sets the value to 0.
				if (float.TryParse(value, out val)) V_mm_1 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_2
		{
			get { return string.Format("{0:0.0}", v_mm_2); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_2 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_3
		{
			get { return string.Format("{0:0.0}", v_mm_3); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_3 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_4
		{
			get { return string.Format("{0:0.0}", v_mm_4); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_4 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_5
		{
			get { return string.Format("{0:0.0}", v_mm_5); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_5 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_6
		{
			// The fixed format always gives exactly one decimal, so a whole value such as 3 shows
			// as "3.0".
			get { return string.Format("{0:0.0}", v_mm_6); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_6 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_7
		{
			get { return string.Format("{0:0.0}", v_mm_7); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_7 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_8
		{
			get { return string.Format("{0:0.0}", v_mm_8); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_8 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_9
		{
			get { return string.Format("{0:0.0}", v_mm_9); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_9 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_10
		{
			get { return string.Format("{0:0.0}", v_mm_10); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_10 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_11
		{
			get { return string.Format("{0:0.0}", v_mm_11); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_11 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_12
		{
			get { return string.Format("{0:0.0}", v_mm_12); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_12 = val;
			}
		}

		[Browsable(false)]
		public string strV_mm_God
		{
			get { return string.Format("{0:0.0}", v_mm_God); }
			set
			{
				float val;
				if (float.TryParse(value, out val)) V_mm_God = val;
			}
		}

		#region IdejniProjektProperties

		/// <summary>
		/// Returns the same fixed text for every city, whatever its id. The override is
		/// expression-bodied and has no setter or field.
		/// </summary>
		[IdejniProjektVisible(false)]
		[StambeneNestambeneVisible(false)]
		[EnergetskiCertifikatVisible(false)]
		[GlavniProjektVisible(false)]
		[SlobodnostojeceVisible(false)]
		[Browsable(false)]
		public override string ObjectName => "Osnovni podaci";

		#endregion	

		#endregion	

		/// <summary>
		/// Creates the row for a new city. The id is taken before the INSERT because the statement
		/// is built from this instance's fields. The row is written to both the working and the
		/// template database before the object joins the shared collection.
		/// </summary>
		public GradOsnovniPodaci(Grad grad)
		{
			// This writes the field, not the property, so no change notification is raised for the
			// id. A null grad throws NullReferenceException here, before any database work.
			idGradovi = grad.Id;
			// CorrespondingTable must be set before the SQL builders run, since they target that
			// table.
			SetupFields();
			// The shared collection is fetched before the INSERT, but the object joins it only
			// after both inserts succeed. If either insert throws, the caller gets the exception
			// and the instance is not listed.
			GradOsnovniPodaciCollection collection = GradOsnovniPodaciCollection.Instance;
			// Every climate field is still 0 here, so the new row starts with zeros in all 65
			// value columns.
			string sql = ManageDB.CreateSQLInsert(this);
			// If the working insert throws, the template insert never runs. If the template insert
			// throws, the working row exists but the object is not added to the collection.
			ManageDB.ExecuteNonQuery(sql);
			// Unlike the setters, this template insert does not check the static template flag. It
			// runs on every call.
			ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
			// Only this constructor adds the instance to the collection; the two loading
			// constructors do not. The flag is left as it is, so later edits of this new object
			// also reach the template while the flag is on.
			collection.Add(this);
		}

		/// <summary>
		/// Loads an existing city by id. If no row matches, Read returns false and every value
		/// keeps its default of 0.
		/// </summary>
		public GradOsnovniPodaci(int id)
		{
			// The static flag is shared by every instance. While it is false, setters still write
			// to the working database but skip the template database and the user-change flag, so
			// rows read during loading are not copied back into the template.
			_updateTemplate = false;
			// SetupFields must run before the query and FillObject, so that any SQL built during
			// filling targets GradoviOsnovniPodaci.
			SetupFields();
			// The id is an int, so the text placed in the query can only be digits and an optional
			// minus sign. The reader is disposed once the row has been read.
			using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviOsnovniPodaci WHERE IdGradovi = '" + id + "'"))
			{
				// Only the first matching row is read, and further rows with the same IdGradovi
				// are ignored. For id 42 the query ends in WHERE IdGradovi = '42'. Unlike the
				// reader constructor, this one uses FillObject whatever the application state.
				if (dr.Read())
					FillObject(dr);
			}
			// The flag is restored only on normal exit. If SetupFields, the query or FillObject
			// throws, it stays false and every later setter on any instance skips the template
			// database.
			_updateTemplate = true;
		}

		/// <summary>
		/// Builds from a row the caller has already positioned with Read. Nothing here calls Read
		/// or disposes the reader, so the caller keeps ownership and moves to the next row itself.
		/// </summary>
		public GradOsnovniPodaci(DbDataReader dr)
		{
			// Loading must run with the template flag off. In project work, LoadData goes through
			// the public setters, and each setter whose value differs would otherwise also write
			// to the template database.
			_updateTemplate = false;
			// SetupFields runs before either loader, so the UPDATEs that LoadData's setters issue
			// target GradoviOsnovniPodaci.
			SetupFields();
			// In project work, values go through the setters, so each changed value raises a
			// change notification and issues an UPDATE to the working database. Other states use
			// the reflective initialiser, which fills the object without those per-property
			// writes.
			if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.ProjektWork)
				LoadData(dr);
			else
				FillObject(dr);
			// The flag is restored only on normal exit. If LoadData throws, for example on a
			// column that float.Parse rejects, template updates stay off for every instance until
			// the next constructor succeeds.
			_updateTemplate = true;
		}

		/// <summary>
		/// Fills properties from the reader through the shared initialiser. The catch rethrows
		/// unchanged, so any failure reaches the caller with its original stack.
		/// </summary>
		void FillObject(DbDataReader dr)
		{
			try
			{
				// InitializeObject receives this instance and the reader as it stands, on the row
				// the caller or the id constructor moved to.
				InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes the row for the given object from both the working and the template database.
		/// The template delete also runs while template updates are switched off.
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			// Dispose(object) takes a parameter, so it is not IDisposable.Dispose and a using
			// statement will not call it. It deletes the row that CreateSQLDelete derives from the
			// argument, which need not be this instance. The working delete runs first, so a
			// failure there leaves the template row in place.
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
			// The delete statement is built a second time rather than reused. Both calls receive
			// the same object, so both describe the same row.
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB, false);
			// This only clears the local parameter. The caller's reference and the instance in the
			// shared collection are untouched.
			objectToDispose = null;
			// GC.Collect forces a blocking collection on every call, whatever the size of the
			// object being disposed.
			GC.Collect();
		}

		/// <summary>
		/// Copies one reader row into the properties, id first, then each series in month order 1
		/// to 12 followed by God. Every column must be present and parseable. A DBNull converts to
		/// an empty string, which makes float.Parse throw, and parsing follows the current
		/// culture's decimal separator.
		/// </summary>
		public void LoadData(DbDataReader dr)
		{
			// IdGradovi is set first, so the UPDATE each later setter builds is keyed to this row.
			IdGradovi = int.Parse(dr["IdGradovi"].ToString());
			// Each assignment that changes a value issues its own UPDATE. A full load of 65
			// changed values means 65 statements against the working database.
			Theta_mm_1 = float.Parse(dr["Theta_mm_1"].ToString());
			// The reader's indexer looks columns up by name, so column order in the table does not
			// matter. A missing name throws IndexOutOfRangeException and stops the load at that
			// column.
			Theta_mm_2 = float.Parse(dr["Theta_mm_2"].ToString());
			// If a later line throws, the values assigned above stay assigned and the UPDATEs
			// already issued stay in the working database.
			Theta_mm_3 = float.Parse(dr["Theta_mm_3"].ToString());
			Theta_mm_4 = float.Parse(dr["Theta_mm_4"].ToString());
			Theta_mm_5 = float.Parse(dr["Theta_mm_5"].ToString());
			Theta_mm_6 = float.Parse(dr["Theta_mm_6"].ToString());
			// ToString formats the column value with the current culture and float.Parse reads it
			// back with the same culture. A stored 2.5 therefore comes back as 2.5 as long as the
			// culture does not change between the two calls.
			Theta_mm_7 = float.Parse(dr["Theta_mm_7"].ToString());
			Theta_mm_8 = float.Parse(dr["Theta_mm_8"].ToString());
			Theta_mm_9 = float.Parse(dr["Theta_mm_9"].ToString());
			Theta_mm_10 = float.Parse(dr["Theta_mm_10"].ToString());
			// When the object already holds the row being read, every assignment meets an equal
			// value and no UPDATE runs, so reading the same row twice issues no SQL.
			Theta_mm_11 = float.Parse(dr["Theta_mm_11"].ToString());
			Theta_mm_12 = float.Parse(dr["Theta_mm_12"].ToString());
			// Theta_mm_God is read like any month. Nothing here checks that it agrees with the
			// twelve values above it.
			Theta_mm_God = float.Parse(dr["Theta_mm_God"].ToString());
			Theta_sdm_1 = float.Parse(dr["Theta_sdm_1"].ToString());
			// Integer text such as "12" parses as 12 for a float, so whole-number values load
			// whatever the column's numeric type.
			Theta_sdm_2 = float.Parse(dr["Theta_sdm_2"].ToString());
			Theta_sdm_3 = float.Parse(dr["Theta_sdm_3"].ToString());
			Theta_sdm_4 = float.Parse(dr["Theta_sdm_4"].ToString());
			Theta_sdm_5 = float.Parse(dr["Theta_sdm_5"].ToString());
			Theta_sdm_6 = float.Parse(dr["Theta_sdm_6"].ToString());
			// If the column holds more precision than a float, float.Parse keeps the nearest
			// float, so a stored 0.1 becomes 0.1f, about 0.100000001.
			Theta_sdm_7 = float.Parse(dr["Theta_sdm_7"].ToString());
			Theta_sdm_8 = float.Parse(dr["Theta_sdm_8"].ToString());
			Theta_sdm_9 = float.Parse(dr["Theta_sdm_9"].ToString());
			Theta_sdm_10 = float.Parse(dr["Theta_sdm_10"].ToString());
			Theta_sdm_11 = float.Parse(dr["Theta_sdm_11"].ToString());
			Theta_sdm_12 = float.Parse(dr["Theta_sdm_12"].ToString());
			Theta_sdm_God = float.Parse(dr["Theta_sdm_God"].ToString());
			// When LoadData is called directly while the static flag is on, each changed value
			// from here on also goes to the template database and calls
			// SetKorisnickaPromjena(true).
			Theta_min_1 = float.Parse(dr["Theta_min_1"].ToString());
			Theta_min_2 = float.Parse(dr["Theta_min_2"].ToString());
			Theta_min_3 = float.Parse(dr["Theta_min_3"].ToString());
			Theta_min_4 = float.Parse(dr["Theta_min_4"].ToString());
			Theta_min_5 = float.Parse(dr["Theta_min_5"].ToString());
			Theta_min_6 = float.Parse(dr["Theta_min_6"].ToString());
			Theta_min_7 = float.Parse(dr["Theta_min_7"].ToString());
			// A change notification is raised for each changed column, so listeners can receive up
			// to 66 notifications during one load, the id included.
			Theta_min_8 = float.Parse(dr["Theta_min_8"].ToString());
			Theta_min_9 = float.Parse(dr["Theta_min_9"].ToString());
			Theta_min_10 = float.Parse(dr["Theta_min_10"].ToString());
			Theta_min_11 = float.Parse(dr["Theta_min_11"].ToString());
			Theta_min_12 = float.Parse(dr["Theta_min_12"].ToString());
			Theta_min_God = float.Parse(dr["Theta_min_God"].ToString());
			// This series is read after the minimum series, and no line here compares a maximum
			// with its minimum.
			Theta_max_1 = float.Parse(dr["Theta_max_1"].ToString());
			Theta_max_2 = float.Parse(dr["Theta_max_2"].ToString());
			Theta_max_3 = float.Parse(dr["Theta_max_3"].ToString());
			Theta_max_4 = float.Parse(dr["Theta_max_4"].ToString());
			Theta_max_5 = float.Parse(dr["Theta_max_5"].ToString());
			Theta_max_6 = float.Parse(dr["Theta_max_6"].ToString());
			Theta_max_7 = float.Parse(dr["Theta_max_7"].ToString());
			Theta_max_8 = float.Parse(dr["Theta_max_8"].ToString());
			Theta_max_9 = float.Parse(dr["Theta_max_9"].ToString());
			Theta_max_10 = float.Parse(dr["Theta_max_10"].ToString());
			Theta_max_11 = float.Parse(dr["Theta_max_11"].ToString());
			Theta_max_12 = float.Parse(dr["Theta_max_12"].ToString());
			Theta_max_God = float.Parse(dr["Theta_max_God"].ToString());
			// A DBNull in any of these columns stops the load at that column, and the V_mm values
			// after it are left unread.
			V_mm_1 = float.Parse(dr["V_mm_1"].ToString());
			V_mm_2 = float.Parse(dr["V_mm_2"].ToString());
			V_mm_3 = float.Parse(dr["V_mm_3"].ToString());
			V_mm_4 = float.Parse(dr["V_mm_4"].ToString());
			V_mm_5 = float.Parse(dr["V_mm_5"].ToString());
			V_mm_6 = float.Parse(dr["V_mm_6"].ToString());
			V_mm_7 = float.Parse(dr["V_mm_7"].ToString());
			V_mm_8 = float.Parse(dr["V_mm_8"].ToString());
			V_mm_9 = float.Parse(dr["V_mm_9"].ToString());
			V_mm_10 = float.Parse(dr["V_mm_10"].ToString());
			V_mm_11 = float.Parse(dr["V_mm_11"].ToString());
			V_mm_12 = float.Parse(dr["V_mm_12"].ToString());
			// This is the last assignment. After it the instance matches the row in every column
			// LoadData reads, and the reader constructor then switches the flag back on.
			V_mm_God = float.Parse(dr["V_mm_God"].ToString());
		}
		/// <summary>
		/// Sets the table that the insert, update and delete builders target. Every constructor
		/// calls this before any SQL is built or run.
		/// </summary>
		void SetupFields()
		{
			// This literal and the one in the id constructor's SELECT both name the table.
			// Changing one without the other makes loading and writing target different tables.
			CorrespondingTable = "GradoviOsnovniPodaci";
		}
	}
}
