/*
 * Declares marker attributes that model classes put on their members, so code can read them
 * through reflection. Collection.Move looks for a true OrderingAttribute to choose the ordering
 * column. Collection.Find looks for a true PrimaryKeyAttribute to choose the key it matches on.
 * Most flag attributes become true when applied bare and take a bool to switch off.
 * ValidAttribute, VisibleAttribute and HidableAttribute are the exception and stay false unless
 * given true. The name and description attributes keep whatever string they are given, except that
 * null is ignored.
 */
using System;

namespace Basics
{
    /// <summary>
    /// Marks a member as stored in the database when the flag is true.
    /// </summary>
    public class DataBaseAttribute:Attribute
    {
        /// <summary>
        /// The field starts false, but the parameterless constructor passes true, so only an
        /// explicit [DataBase(false)] yields false.
        /// </summary>
        private bool dataBase = false;
        public bool DataBase
        {
            get { return dataBase; }
        }
        /// <summary>
        /// A bare [DataBase] means the member is stored.
        /// </summary>
        public DataBaseAttribute() : this(true)
        {
        }
        public DataBaseAttribute(bool dataBase)
        {
            this.dataBase = dataBase;
        }
    }
    /// <summary>
    /// Collection.Find uses the value of each public member whose PrimaryKey flag is true as the
    /// key, compared by string form.
    /// </summary>
    public class PrimaryKeyAttribute : Attribute
    {
        private bool primarkey = false;
        public bool PrimaryKey
        {
            get { return primarkey; }
        }
        public string TableName { get; private set; }

        public PrimaryKeyAttribute():base()
        {
            primarkey = true;
        }
        /// <summary>
        /// this() first sets the flag true and the argument then overwrites it, so the passed value
        /// always wins.
        /// </summary>
        public PrimaryKeyAttribute(bool primaryKey):this()
        {
            primarkey = primaryKey;
        }
        /// <summary>
        /// TableName stays null unless this constructor is used.
        /// </summary>
        public PrimaryKeyAttribute(bool primaryKey, string tableName) : this(primaryKey)
        {
            TableName = tableName;
        }

    }
    public class AutoIncrementAttribute : Attribute
    {
        private bool ai = false;
        public bool AutoIncrement
        {
            get { return ai; }
        }
        /// <summary>
        /// As with DataBase and PrimaryKey, a bare [AutoIncrement] means true.
        /// </summary>
        public AutoIncrementAttribute():base()
        {
            ai = true;
        }
        public AutoIncrementAttribute(bool ai)
        {
            this.ai = ai;
        }
    }
    /// <summary>
    /// Collection.Move(object, ...) takes the first public member whose Ordering flag is true as
    /// the ordering column, so [Ordering(false)] hides a member from that search.
    /// </summary>
    public class OrderingAttribute : Attribute
    {
        private bool ord = false;
        public bool Ordering
        {
            get { return ord; }
        }
        public OrderingAttribute():base()
        {
            ord = true;
        }
        public OrderingAttribute(bool ordering):base()
        {
            ord = ordering;
        }
    }
    public class TagAttribute : Attribute
    {
        public string TagValue { get; set; }
        public TagAttribute(string tagValue)
        {
            TagValue = tagValue;
        }
    }
    public class RequiredAttribute : Attribute
    {
        public string ErrorMessage { get; set; }
        public RequiredAttribute():base()
        {
            ErrorMessage = String.Empty;
        }
        /// <summary>
        /// Unlike the name and description attributes below, a null errorMessage is stored as null
        /// and replaces the empty default.
        /// </summary>
        public RequiredAttribute(string errorMessage):this()
        {
            ErrorMessage = errorMessage;
        }
    }
    public class ValidAttribute : Attribute
    {
        public bool Valid { get; set; }
        /// <summary>
        /// Valid stays false with this constructor, and so do Visible and Hidable in theirs, unlike
        /// the flag attributes above.
        /// </summary>
        public ValidAttribute():base()
        {
        }
        public ValidAttribute(bool valid) : base()
        {
            Valid = valid;
        }
    }
    public class VisibleAttribute : Attribute
    {
        public bool Visible { get; set; }
        public VisibleAttribute() : base()
        {
        }
        public VisibleAttribute(bool visible) : base()
        {
            Visible = visible;
        }
    }
    public class HidableAttribute : Attribute
    {
        public bool Hidable { get; set; }
        public HidableAttribute() : base()
        {
        }
        public HidableAttribute(bool hidable) : base()
        {
            Hidable = hidable;
        }
    }

    /// <summary>
    /// These Visible subclasses add no state and only forward to VisibleAttribute, so each carries
    /// one Visible flag under its own attribute type that a caller can ask for separately.
    /// </summary>
    public class EnergetskiCertifikatVisibleAttribute : VisibleAttribute
    {
        public EnergetskiCertifikatVisibleAttribute() : base()
        {
        }
        public EnergetskiCertifikatVisibleAttribute(bool visible) : base(visible)
        {
        }
    }
    public class GlavniProjektVisibleAttribute : VisibleAttribute
    {
        public GlavniProjektVisibleAttribute()
            : base()
        {
        }
        public GlavniProjektVisibleAttribute(bool visible)
            : base(visible)
        {
        }
    }
    public class IdejniProjektVisibleAttribute : VisibleAttribute
    {
        public IdejniProjektVisibleAttribute()
            : base()
        {
        }
        public IdejniProjektVisibleAttribute(bool visible)
            : base(visible)
        {
        }
    }
    public class SlobodnostojeceVisibleAttribute : VisibleAttribute
    {
        public SlobodnostojeceVisibleAttribute()
            : base()
        {
        }
        public SlobodnostojeceVisibleAttribute(bool visible)
            : base(visible)
        {
        }
    }
    public class StambeneNestambeneVisibleAttribute : VisibleAttribute
    {
        public StambeneNestambeneVisibleAttribute()
            : base()
        {
        }
        public StambeneNestambeneVisibleAttribute(bool visible)
            : base(visible)
        {
        }
    }

    /// <summary>
    /// Both values are fixed at construction, because the setters are private.
    /// </summary>
    public class ForeignKeyAttribute : Attribute
    {
        public string TableName { get; private set; }
        public Type ObjectType { get; private set; }
        public ForeignKeyAttribute(string tableName, Type objectType) : base()
        {
            TableName = tableName;
            ObjectType = objectType;
        }
    }
    public class InfoAttribute : Attribute
    {
        public string Info { get; set; }
        public InfoAttribute() : base()
        {
            Info = String.Empty;
        }
        public InfoAttribute(string info)
            : base()
        {
            Info = info;
        }

    }

    /// <summary>
    /// A null name is ignored, so Name is null for both [ShortName] and [ShortName(null)];
    /// subclasses can set NameValue through the protected setter.
    /// </summary>
    public class ShortName : Attribute
    {
        public ShortName() : base() { }

        public ShortName(string name)
            : this()
        {
            if (name != null)
            {
                NameValue = name;
            }
        }

        public string Name
        {
            get { return NameValue; }
        }

        protected string NameValue { get; set; }
    }



    /// <summary>
    /// Same null handling as ShortName: Name stays null unless a non-null string is given.
    /// </summary>
    public class LongName : Attribute
    {
        public LongName() : base() { }

        public LongName(string name)
            : this()
        {
            if (name != null)
            {
                NameValue = name;
            }
        }

        public string Name
        {
            get { return NameValue; }
        }

        protected string NameValue { get; set; }
    }

    /// <summary>
    /// A null description is ignored, so Description stays null.
    /// </summary>
    public class ShortDescription : Attribute
    {
        public ShortDescription() : base() { }

        public ShortDescription(string description)
            : this()
        {
            if (description != null)
            {
                DescriptionValue = description;
            }
        }

        public string Description
        {
            get { return DescriptionValue; }
        }

        protected string DescriptionValue { get; set; }
    }




    /// <summary>
    /// Same null handling as ShortDescription.
    /// </summary>
    public class LongDescription : Attribute
    {
        public LongDescription() : base() { }

        public LongDescription(string description)
            : this()
        {
            if (description != null)
            {
                DescriptionValue = description;
            }
        }

        public string Description
        {
            get { return DescriptionValue; }
        }

        protected string DescriptionValue { get; set; }
    }
}
