/*
 * Gives the program's fixed "about" information as one shared object whose string properties are
 * shaped for display in a PropertyGrid: the program name, version and version date, the client and
 * makers, the team, and the minimum system requirements. Each property carries attributes that set
 * its category, caption, description and read-only state. The name comes from Basics.Settings, the
 * version from Basics.Settings.Instance, and every other value is literal text or a constant. The
 * private constructor means the object is reached only through Instance, which creates it on first
 * use and then keeps returning it.
 */
using Basics;
namespace EnergetskiCertifikator
{
	/// <summary>
	/// Derives from Basics.Logika and overrides its ObjectName, so the object can be handled
	/// wherever a Logika is expected.
	/// </summary>
	public class OAplikacijiTimu : Basics.Logika
	{

		#region Constants

		//Broj svake inkrementalne verzije napravite ovdje. Alternativa je da se radi označavanje verzije, i na taj način broj verzije bude povezan sa svim radnim
		// verzijama koda programa u sustavu za kontrolu verzija.
		public const string VERSION_DATE = "Listopad 2017.";

		#endregion

		#region Constructors

		/// <summary>
		/// Kept private so Instance is the only way to get the object.
		/// </summary>
		private OAplikacijiTimu()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Browsable(false) keeps this title out of the PropertyGrid rows, so only the properties
		/// in the region below appear there.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override string ObjectName
		{
			get
			{
				return "Podaci o programu";
			}
		}

		#endregion

		/// <summary>
		/// Holds the single object once Instance has created it. It stays null until the first read
		/// of Instance.
		/// </summary>
		private static OAplikacijiTimu _instance;
		public static OAplikacijiTimu Instance
		{
			get
			{
				// The first read builds the object; every later read returns that same object.
				if(_instance == null)
				{
					_instance = new OAplikacijiTimu();
				}
				return _instance;
			}
		}

		#region Svojstva prikazana u PropertyGridu

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("1. Računalni program")]
		[System.ComponentModel.DisplayName("Naziv")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.Description("Naziv računalnog programa.")]
		public string strNaziv
		{
			get
			{
				// Reads the static ApplicationName directly. strVerzija reads AppVersion through
				// Settings.Instance instead.
				return Basics.Settings.ApplicationName;
			}
		}

		/// <summary>
		/// Has the same text as the Category attributes in this group, but the attributes use their
		/// own literals. Changing only this constant does not regroup the rows in the grid.
		/// </summary>
		public const string categoryAplikacija = "1. Računalni program";
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Verzija")]
		[System.ComponentModel.Category("1. Računalni program")]
		[System.ComponentModel.Description("Verzija aplikacije")]
		public string strVerzija
		{
			get
			{
				// Shows the AppVersion text followed by a space and "(m)". For example, a version
				// text "v" is shown as "v (m)".
				return Basics.Settings.Instance.AppVersion+" (m)"; 
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Datum verzije")]
		[System.ComponentModel.Category("1. Računalni program")]
		[System.ComponentModel.Description("Datum trenutne verzije aplikacije")]
		public string strDatumVerzije
		{
			get
			{
				// Returns VERSION_DATE unchanged, so there is no separate date to update.
				return VERSION_DATE;
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Naručitelj")]
		[System.ComponentModel.Category("1. Računalni program")]
		[System.ComponentModel.Description("Naručitelj aplikacije")]
		public string strNarucitelj
		{
			get
			{
				return "Državna uprava za primjere";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Izrada programa")]
		[System.ComponentModel.Category("1. Računalni program")]
		[System.ComponentModel.Description("Izrada programa")]
		public string strIzradaPrograma
		{
			get
			{
				return "Primjer visoko učilište";
			}
		}

		/// <summary>
		/// The caption is a single space. The row therefore has no visible label and reads as one
		/// more value for "Izrada programa" rather than as a new entry.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("1. Računalni program")]
		[System.ComponentModel.Description("Izrada programa")]
		public string strIzradaPrograma2
		{
			get
			{
				return "Odjel za primjere";
			}
		}

		/// <summary>
		/// Has the same text as the "2. Razvojni tim" attributes below, which use their own
		/// literals rather than this constant.
		/// </summary>
		public const string categoryTim = "2. Razvojni tim";
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Voditelj projekta")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Voditelj projekta i projektnog tima.")]
		public string strVoditelj 
		{
			get
			{
				return "Doc.dr.sc. Luka Lukić";	
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Voditelj razvoja")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Voditelj razvoja.")]
		public string strVoditeljRazvoja
		{
			get
			{
				return "Ivo Ivić, mag.inf.";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Konzultanti")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Konzultanti na projektu")]
		public string strKonzultant1
		{
			get
			{
				return "Prof.dr.sc. Pero Perić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Konzultanti na projektu")]
		public string strKonzultant2
		{
			get
			{
				return "Prof.dr.sc. Ante Antić";
			}
		}

		/// <summary>
		/// The programmer entries run from strProgramer0 to strProgramer6, seven properties in all.
		/// Only this first one has the caption "Programeri"; the other six use a blank caption so
		/// they read as a list under it.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Programeri")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer0
		{
			get
			{
				return "Ivo Ivić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer1
		{
			get
			{
				return "Luka Lukić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer2
		{
			get
			{
				return "Mate Matić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer3
		{
			get
			{
				return "Jure Jurić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer4
		{
			get
			{
				return "Stipe Stipić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer5
		{
			get
			{
				return "Nikola Nikolić";
			}
		}
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Programeri na projektu")]
		public string strProgramer6
		{
			get
			{
				return "Maja Majić";
			}
		}

		/// <summary>
		/// Opens a separate labelled group of two consultant rows. The second row has a blank
		/// caption.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Konzultanti naručitelja")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Stručni konzultanti s domenskim znanjem.")]
		public string strStrucniKonzultant1
		{
			get
			{
				return "Doc.dr.sc. Tomo Tomić";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(" ")]
		[System.ComponentModel.Category("2. Razvojni tim")]
		[System.ComponentModel.Description("Stručni konzultanti s domenskim znanjem.")]
		public string strStrucniKonzultant2
		{
			get
			{
				return "Filip Filipić, mag.ing.";
			}
		}
			
		/// <summary>
		/// Matches the "3. Sistemski zahtjevi" attributes below, which use their own literals.
		/// </summary>
		public const string categoryZahtjevi = "3. Sistemski zahtjevi";
		/// <summary>
		/// The requirement values are fixed text for display only. Nothing here checks them against
		/// the machine the program runs on.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Operacijski sustav")]
		[System.ComponentModel.Category("3. Sistemski zahtjevi")]
		[System.ComponentModel.Description("Minimalno podržani operacijski sustav")]
		public string strOS
		{
			get
			{
				return "Microsoft Windows XP";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName(".NET Framework")]
		[System.ComponentModel.Category("3. Sistemski zahtjevi")]
		[System.ComponentModel.Description("Minimalna verzija .NET Frameworka")]
		public string strNET
		{
			get
			{
				return "Microsoft .NET Framework 2.0";
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.DisplayName("Monitor")]
		[System.ComponentModel.Category("3. Sistemski zahtjevi")]
		[System.ComponentModel.Description("Rezolucija monitora")]
		public string strMonitor
		{
			get
			{
				// The resolution is returned as plain text, not as numbers, so nothing here can
				// compare it with the actual screen size.
				return "1280x1024px";
			}
		}
		#endregion

	}

}
