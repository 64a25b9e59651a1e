/*
 * Exposes the project's thermal zones to a property grid through one lazily created logZone
 * object. Its only visible property returns ZonaCollection.Instance, shown as a zone count through
 * ZonaCollectionConverter. The property is edited through FormEditor, which raises a shared event
 * to open the zone form instead of editing in place. The singleton is not created while a project
 * is being destroyed.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Basics;
using DataBase;
using System.ComponentModel;

namespace Proracuni.Zone
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class logZone : Logika
	{
		public const string catZone = "Podaci o zonama";
		public const string catZoneDesc = "Omogućuje promjenu podataka o toplinskim zonama unutar objekta.";

		private static logZone instance;

		private logZone()
		{
		}

		public static logZone Instance
		{
			get
			{
				// While DestroyingProjectFlag is set, no instance is created, so Instance can
				// return null during teardown.
				if (instance == null && !SharedGlobals.Instance.DestroyingProjectFlag)
				{
					instance = new logZone();
					instance.CategoryAttributes = catZone;
				}
				return instance;
			}
			// Public so that callers can replace or clear the singleton; after clearing it, the
			// next read creates a fresh one.
			set
			{
				instance = value;
			}
		}
		/// <summary>
		/// Shows the ellipsis button and opens the zone form through SharedEvents instead of
		/// editing the value inline.
		/// </summary>
		public class FormEditor : UITypeEditor
		{
			public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}
			public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmZone, null);
				// The base UITypeEditor returns the value unchanged, so the property keeps the
				// same collection after the form closes.
				return base.EditValue(context, provider, value);
			}
		}
		internal class ZonaCollectionConverter : ExpandableObjectConverter
		{
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
			{
				// The count comes from ZonaCollection.Instance rather than from value, for example
				// "Broj zona: 3" for three zones.
				if (destType == typeof(string) && value is ZonaCollection)
				{
					return "Broj zona: " + ZonaCollection.Instance.Count.ToString();
				}
				else
					return base.ConvertTo(context, culture, value, destType);
			}
		}


		[Browsable(false), GlavniProjektVisible(false)]
		[IdejniProjektVisible(false)]
  	    [StambeneNestambeneVisible(false)]
  	    [EnergetskiCertifikatVisible(false)]
  	    [SlobodnostojeceVisible(false)]
		public override string ObjectName
		{
			get { return "Zone"; }
		}

		[Description("Popis definiranih zona i osnovnih podataka o zonama.")]
		[DisplayName("Definirane zone")]
		[ReadOnly(true)]
		[Category("Podaci o zonama")]
		[DefaultValue("")]
		[TypeConverter(typeof(ZonaCollectionConverter))]
		[Editor(typeof(FormEditor), typeof(UITypeEditor))]
		public ZonaCollection DefiniraneZone
		{
			// Always returns the shared ZonaCollection instance, so every logZone shows the same
			// zones.
			get { return ZonaCollection.Instance; }
		}

		/// <summary>
		/// An empty string keeps the grid row for this object blank.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}
}
