/*
 * Plain data holders that pair database table and attribute names with values, primary keys or
 * VersionInfo objects. None has behavior beyond a constructor that copies each argument into a
 * public settable property, so callers can still change any field after construction.
 */
using System;
using System.Windows.Forms;

using Basics;

namespace DataBase
{
    /// <summary>
    /// Holds two parallel groups of table, attribute, version and primary key, one labelled old and
    /// one new; the constructor takes all eight in that order.
    /// </summary>
    public class SpecificAttributeUpdateInfo
    {
        public string OldTable { get; set; }

        public string OldAttribute { get; set; }

        public VersionInfo OldMaxVersion { get; set; }

        public string OldPrimaryKey { get; set; }

        public string NewTable { get; set; }

        public string NewAttribute { get; set; }

        public VersionInfo NewMinVersion { get; set; }

        public string NewPrimaryKey { get; set; }

        public SpecificAttributeUpdateInfo(string oldTable, string oldAttribute, VersionInfo oldMaxVersion, string oldPrimaryKey, string newTable, string newAttribute, VersionInfo newMinVersion, string newPrimaryKey)
        {
            OldTable = oldTable;
            OldAttribute = oldAttribute;
            OldMaxVersion = oldMaxVersion;
            OldPrimaryKey = oldPrimaryKey;
            NewTable = newTable;
            NewAttribute = newAttribute;
            NewMinVersion = newMinVersion;
            NewPrimaryKey = newPrimaryKey;
        }
    }

    public class SpecificAttributeUpdateInfo2
    {
        public string Table { get; set; }

        public string Attribute { get; set; }

        public string Value { get; set; }

        public VersionInfo DatabaseVersion { get; set; }

        /// <summary>
        /// The firstNewVersion argument is stored in DatabaseVersion, so the property name and the
        /// parameter name differ.
        /// </summary>
        public SpecificAttributeUpdateInfo2(string table, string attribute, string value, VersionInfo firstNewVersion)
        {
            Table = table;
            Attribute = attribute;
            Value = value;
            DatabaseVersion = firstNewVersion;
        }
    }

    public class SpecificAttributeValueTranslation
    {
        public string Table { get; set; }

        public string Attribute { get; set; }

        public string OldValue { get; set; }

        public string NewValue { get; set; }

        public VersionInfo DatabaseVersion { get; set; }

        /// <summary>
        /// The parameters share the property names, so this. is required; without it each
        /// assignment would set a parameter to itself and every property would stay null.
        /// </summary>
        public SpecificAttributeValueTranslation(string Table, string Attribute, string OldValue, string NewValue, VersionInfo newMinVersion)
        {
            this.Table = Table;
            this.Attribute = Attribute;
            this.OldValue = OldValue;
            this.NewValue = NewValue;
            this.DatabaseVersion = newMinVersion;
        }
    }

    /// <summary>
    /// Carries only a table and attribute name pair, with no value or version.
    /// </summary>
    public class ChangedAttribute
    {
        public string Table { get; set; }

        public string Attribute { get; set; }

        public ChangedAttribute(string Table, string Attribute)
        {
            this.Table = Table;
            this.Attribute = Attribute;
        }
    }
}
