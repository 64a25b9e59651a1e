/*
 * Two fixed lookup tables of choices for a storage tank calculation, each a singleton derived from
 * Collection: one lists where the tank sits, with a factor of 1, 0.5 or 0, and the other lists the
 * device type, with an efficiency of 0.84 or 0.98. Each table is built on the first read of its
 * Instance property, whose private constructor fills in the fixed records. Later reads return the
 * same object until Dispose clears it and resets the shared field; the next read then builds a
 * fresh table. Callers look up entries by position, by Id, through the base search methods, or
 * take the record flagged as Default.
 */
using System.Collections.Generic;
using Basics;
using System.Windows.Forms;

namespace Proracuni
{      
    namespace TermotehnickiSustav
    {
        namespace PodsustaviProizvodnje
        {
            namespace Generatori
            {
                namespace DGASpremnik
                {
                    /// <summary>
                    /// Smještaj Spremnika - Collection
                    /// </summary>
                    class SmjestajSpremnika_Collection : Collection
                    {
                        /// <summary>
                        /// Shared singleton field; it stays null until Instance is first read, and
                        /// Dispose sets it back to null.
                        /// </summary>
                        private static SmjestajSpremnika_Collection instance;
                        /// <summary>
                        /// Private, so the only way to get this table is through Instance.
                        /// </summary>
                        private SmjestajSpremnika_Collection()
                        {
                            // Set before any record is added, so the base class already holds this
                            // derived object while Add runs.
                            this.ChildObject = this;
                            // The number after each label repeats the factor shown in the label
                            // text (1, 0.5, 0). Ids run 1 to 3; if an Id were duplicated,
                            // Find(int) would only ever return the first of them.
                            this.Add((new SmjestajSpremnika_Record(1,"U grijanoj zoni (k = 1.0)",1,true ,false,false,true)));
                            this.Add((new SmjestajSpremnika_Record(2,"U negrijanoj zoni (k = 0.5)",0.5,false ,true,false,false)));
                            this.Add((new SmjestajSpremnika_Record(3,"Izvan zgrade (k = 0.0)",0,false ,false,true,false)));
                        }

                        /// <summary>
                        /// Lazy accessor: the first read runs the private constructor and stores
                        /// the result, so every later read returns the same object and the three
                        /// records are created once for as long as the field is set.
                        /// </summary>
                        public static SmjestajSpremnika_Collection Instance
                        {
                            get
                            {
                                // The field is null both before the first read and after Dispose,
                                // so a read after Dispose rebuilds the table with the same fixed
                                // records.
                                if (instance == null)
                                {
                                    instance = new SmjestajSpremnika_Collection();
                                }
                                return instance;
                            }
                            // Private so that only this class, through Dispose, can reset the
                            // shared field.
                            private set
                            {
                                SmjestajSpremnika_Collection.instance = value;
                            }
                        }


                        /// <summary>
                        /// Dispose
                        /// </summary>
                        public override void Dispose()
                        {
                            // The inherited List is emptied before the shared reference is
                            // dropped, so a reference kept from earlier points at the cleared
                            // object, while the next read through Instance builds a new, filled
                            // one.
                            this.List.Clear();
                            SmjestajSpremnika_Collection.Instance = null;
                        }

                        #region abstract

     #region Record

        #region Records

        #region Add
                        /// <summary>
                        /// Add new record
                        /// </summary>
                        public override void Add()
                        {
                        }
                        #endregion Add


                        #region Record
                        /// <summary>
                        /// Data record. Use instead of this[index]. VS does not show index's possible values.
                        /// </summary>
                        /// <param name="index">record index</param>
                        /// <returns>record</returns>
                        public new SmjestajSpremnika_Record this[int index]
                        {
                            get
                            {
                                // Hides the base indexer to return the typed record; the as cast
                                // yields null instead of throwing when the item at that position
                                // is another type.
                                return base[index] as SmjestajSpremnika_Record;
                            }
                        }
                        #endregion Record
     
                        #region Find

                        #region Find(object PrimaryKeyValue)
                        /// <summary>
                        /// Returns a record whose primary key value is the same as the sent parameter
                        /// </summary>
                        /// <param name="PrimaryKeyValue">primary key value</param>
                        /// <returns>record class object</returns>
                        public new SmjestajSpremnika_Record Find(object PrimaryKeyValue)
                        {
                            // Only arguments typed as object reach this overload; a plain int
                            // argument binds to Find(int) below, because the exact int parameter
                            // is the better match. The as cast turns an item of another type into
                            // null.
                            return base.Find(PrimaryKeyValue) as SmjestajSpremnika_Record;
                        }
                        #endregion Find(object PrimaryKeyValue)

                        #region Find(string ColumnName, object ColumnValue)
                        /// <summary>
                        /// Returns a record whose value in column ColumnName is the same as the sent parameter ColumnValue
                        /// </summary>
                        /// <param name="ColumnName">Column name</param>
                        /// <param name="ColumnValue">Column value</param>
                        /// <returns>record class object</returns>
                        public new SmjestajSpremnika_Record Find(string ColumnName, object ColumnValue)
                        {
                            // Passes the column name and value unchanged to the base search; only
                            // the result is narrowed to the typed record, as in the other
                            // overloads.
                            return base.Find(ColumnName, ColumnValue) as SmjestajSpremnika_Record;
                        }
                        #endregion Find(string ColumnName, object ColumnValue)

                        #region Find(string[] ColumnNames, object[] ColumnValues)
                        /// <summary>
                        /// Returns the first item that has the same ColumnValues for the given ColumnNames
                        /// </summary>
                        /// <param name="ColumnNames">Column names</param>
                        /// <param name="ColumnValues">Column values</param>
                        /// <returns>record class object</returns>
                        public new SmjestajSpremnika_Record Find(string[] ColumnNames, object[] ColumnValues)
                        {
                            // Passes both arrays unchanged to the base search and narrows the
                            // result with the same as cast.
                            return base.Find(ColumnNames, ColumnValues) as SmjestajSpremnika_Record;
                        }
                        #endregion Find(string[] ColumnNames, object[] ColumnValues)

                        #region Find(int Id)

                        /// <summary>
                        /// Returns a record whose IdSmjestajSpremnika (primary key) value is the same as the sent parameter
                        /// </summary>
                        /// <param name="Id">Smjestaj Spremnika</param>
                        /// <returns>record class object</returns>
                        public SmjestajSpremnika_Record Find(int Id)
                        {
                            SmjestajSpremnika_Record record;
                            // Linear scan in list order that stops at the first Id match. Example:
                            // Find(2) skips Id 1 and returns the unheated-zone record, while
                            // Find(4) checks all three and returns null. The foreach converts each
                            // item explicitly, so an item of another type would throw
                            // InvalidCastException.
                            foreach (SmjestajSpremnika_Record r in this)
                            {
                                if (r.Id == Id)
                                {
                                    record = r;
                                    return record;
                                }
                            }
                            // Reached only when no record has the requested Id.
                            return null;
                        }
                        #endregion Find(int Id)

                        #endregion Find

                     #region GetDefault()

                        /// <summary>
                        /// Returns the first record whose Default is true, or null when none is
                        /// flagged.
                        /// </summary>
                        public SmjestajSpremnika_Record GetDefault()
                        {
                            SmjestajSpremnika_Record record = null;
                            // Scans the static instance field rather than this; both are the same
                            // object whenever the table was obtained through Instance.
                            foreach (SmjestajSpremnika_Record r in instance)
                            {
                                if (r.Default == true)
                                {
                                    record = r;
                                    // Breaking here keeps the first flagged record if more than
                                    // one is flagged.
                                    break;
                                }
                            }
                            return record;
                        }
                     #endregion GetDefault()


     #endregion Records

     #region Combo

     #endregion Combo

     #region Listview

     #endregion Listview

     #region TreeView Node

     #endregion TreeView Node

     #endregion Record
     #endregion abstract
                    }


                    /// <summary>
                    /// Tip Uređaja - Collection
                    /// </summary>
                    class TipUredaja_Collection : Collection
                    {
                        /// <summary>
                        /// A separate singleton field from the location table, so disposing one
                        /// table leaves the other intact.
                        /// </summary>
                        private static TipUredaja_Collection instance;
                        /// <summary>
                        /// Private like the location table's constructor; Instance is the only
                        /// entry point.
                        /// </summary>
                        private TipUredaja_Collection()
                        {
                            this.ChildObject = this;
                            // Two device types with Ids 1 and 2; the number after each label
                            // repeats the efficiency shown in its text.
                            this.Add((new TipUredaja_Record(1,"Standardni uređaj (ηgen=0,84)",0.84,true ,false,true)));
                            this.Add((new TipUredaja_Record(2,"Kondenzacijski uređaj (ηgen=0,98).",0.98,false ,true,false)));
                        }

                        /// <summary>
                        /// Same lazy rule as the location table: the first read builds the two
                        /// records, and later reads reuse them until Dispose.
                        /// </summary>
                        public static TipUredaja_Collection Instance
                        {
                            get
                            {
                                // Null before the first read and after Dispose; either case
                                // triggers a rebuild.
                                if (instance == null)
                                {
                                    instance = new TipUredaja_Collection();
                                }
                                return instance;
                            }
                            private set
                            {
                                TipUredaja_Collection.instance = value;
                            }
                        }


                        /// <summary>
                        /// Dispose
                        /// </summary>
                        public override void Dispose()
                        {
                            // Clears the records and then resets the shared field, so the next
                            // Instance read creates a fresh table with both device types.
                            this.List.Clear();
                            TipUredaja_Collection.Instance = null;
                        }

                        #region abstract

     #region Record

        #region Records

        #region Add
                        /// <summary>
                        /// Add new record
                        /// </summary>
                        public override void Add()
                        {
                        }
                        #endregion Add


                        #region Record
                        /// <summary>
                        /// Data record. Use instead of this[index]. VS does not show index's possible values.
                        /// </summary>
                        /// <param name="index">record index</param>
                        /// <returns>record</returns>
                        public new TipUredaja_Record this[int index]
                        {
                            get
                            {
                                // Typed indexer; the as cast gives null for an item that is not a
                                // TipUredaja_Record.
                                return base[index] as TipUredaja_Record;
                            }
                        }
                        #endregion Record
     
                        #region Find

                        #region Find(object PrimaryKeyValue)
                        /// <summary>
                        /// Returns a record whose primary key value is the same as the sent parameter
                        /// </summary>
                        /// <param name="PrimaryKeyValue">primary key value</param>
                        /// <returns>record class object</returns>
                        public new TipUredaja_Record Find(object PrimaryKeyValue)
                        {
                            // An int argument binds to Find(int) rather than here; the result is
                            // narrowed with as, like the other overloads.
                            return base.Find(PrimaryKeyValue) as TipUredaja_Record;
                        }
                        #endregion Find(object PrimaryKeyValue)

                        #region Find(string ColumnName, object ColumnValue)
                        /// <summary>
                        /// Returns a record whose value in column ColumnName is the same as the sent parameter ColumnValue
                        /// </summary>
                        /// <param name="ColumnName">Column name</param>
                        /// <param name="ColumnValue">Column value</param>
                        /// <returns>record class object</returns>
                        public new TipUredaja_Record Find(string ColumnName, object ColumnValue)
                        {
                            // Column search delegated to the base, with only the return type
                            // narrowed.
                            return base.Find(ColumnName, ColumnValue) as TipUredaja_Record;
                        }
                        #endregion Find(string ColumnName, object ColumnValue)

                        #region Find(string[] ColumnNames, object[] ColumnValues)
                        /// <summary>
                        /// Returns the first item that has the same ColumnValues for the given ColumnNames
                        /// </summary>
                        /// <param name="ColumnNames">Column names</param>
                        /// <param name="ColumnValues">Column values</param>
                        /// <returns>record class object</returns>
                        public new TipUredaja_Record Find(string[] ColumnNames, object[] ColumnValues)
                        {
                            // Multi-column search delegated unchanged to the base, with the result
                            // narrowed as above.
                            return base.Find(ColumnNames, ColumnValues) as TipUredaja_Record;
                        }
                        #endregion Find(string[] ColumnNames, object[] ColumnValues)

                        #region Find(int Id)

                        /// <summary>
                        /// Returns a record whose IdTipUredaja (primary key) value is the same as the sent parameter
                        /// </summary>
                        /// <param name="Id">Tip Uređaja</param>
                        /// <returns>record class object</returns>
                        public TipUredaja_Record Find(int Id)
                        {
                            TipUredaja_Record record;
                            // Returns on the first Id match in list order. Example: Find(1)
                            // returns the standard device on the first pass, while Find(0) checks
                            // both records and returns null.
                            foreach (TipUredaja_Record r in this)
                            {
                                if (r.Id == Id)
                                {
                                    record = r;
                                    return record;
                                }
                            }
                            // Reached only after every record has been checked without a match.
                            return null;
                        }
                        #endregion Find(int Id)

                        #endregion Find

                     #region GetDefault()

                        /// <summary>
                        /// Returns the first record flagged Default, or null when none is flagged.
                        /// </summary>
                        public TipUredaja_Record GetDefault()
                        {
                            TipUredaja_Record record = null;
                            // Iterates the shared instance field, which is the same object as this
                            // when the table came from Instance.
                            foreach (TipUredaja_Record r in instance)
                            {
                                if (r.Default == true)
                                {
                                    record = r;
                                    // The loop stops at the first flagged record, so any later
                                    // flagged record is ignored.
                                    break;
                                }
                            }
                            return record;
                        }
                     #endregion GetDefault()


     #endregion Records

     #region Combo

     #endregion Combo

     #region Listview

     #endregion Listview

     #region TreeView Node

     #endregion TreeView Node

     #endregion Record
     #endregion abstract
                    }

                } // DGASpremnik
            } // Generatori
        } // PodsustaviProizvodnje
    } // TermotehnickiSustav
} // Proracuni
