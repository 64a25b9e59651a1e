/*
 * Supplies the drop-down choices that a property grid shows for condenser-related properties. Each
 * converter marks its list as supported and exclusive, so the editor offers a fixed list instead
 * of free text. Three of them read their entries from singleton reference collections, combining a
 * named column with the records' Id column; the fourth returns a fixed yes/no pair. The
 * condenser-circuit converter also depends on the edited object's current condenser type.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Data.Common;
using Proracuni.TermotehnickiSustav.GViK;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;

#region pomoeni conveteri
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
	class CmbOpcijePrigusivacaKondenzatora : StringConverter
	{
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive means the grid accepts only the listed values.
			return true;
		}
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<OpcijePrigusivacaKondenzatora_Record> list = OpcijePrigusivacaKondenzatora_Collection.Instance.GetList<OpcijePrigusivacaKondenzatora_Record>();
			// Display strings are built from the OpcijePrigusivaca column of all records together
			// with their Id column.
			string[] values = OpcijePrigusivacaKondenzatora_Collection.Instance.GetIdentifiedColumn<OpcijePrigusivacaKondenzatora_Record>("OpcijePrigusivaca", list, "Id");
			return new TypeConverter.StandardValuesCollection(values);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}

	class CmbVrstaKrugaKondenzatora : StringConverter
	{
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
            // context.Instance is the object being edited; its current VrstaKondenzatora narrows
            // the circuit list, so the offered circuits follow the condenser type chosen first.
            VrstaKondenzatora_Record vrstaKondenzatora = (context.Instance as GeneratorHladenjaGeneric).VrstaKondenzatora;
			List<VrstaKrugaKondenzatora_Record> list = VrstaKrugaKondenzatora_Collection.Instance.GetList<VrstaKrugaKondenzatora_Record>().FindAll(v => v.VrstaKondenzatora == vrstaKondenzatora);
			string[] values = VrstaKrugaKondenzatora_Collection.Instance.GetIdentifiedColumn<VrstaKrugaKondenzatora_Record>("VrstaKruga", list, "Id");
			return new TypeConverter.StandardValuesCollection(values);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}

	class cmbVrstaKondenzatora : StringConverter
	{
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<VrstaKondenzatora_Record> list = VrstaKondenzatora_Collection.Instance.GetList<VrstaKondenzatora_Record>();
			// All condenser types are offered, each built from its VrstaKondenzatora column and
			// Id.
			string[] values = VrstaKondenzatora_Collection.Instance.GetIdentifiedColumn<VrstaKondenzatora_Record>("VrstaKondenzatora", list, "Id");
			return new TypeConverter.StandardValuesCollection(values);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}

    class cmbBool : StringConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Fixed pair of choices; nothing is read from the database.
            string[] values = { "Da", "Ne" };
            return new TypeConverter.StandardValuesCollection(values);
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
#endregion
