/*
 * Represents one orientation row of the Orijentacije table. The parameterless constructor inserts
 * a new row, reads back its generated key and registers the object in OrijentacijaCollection. The
 * other constructors load an existing row, either by Id or from an open reader. Both loading paths
 * run SetupFields before InitializeObject copies the columns. Dispose deletes the given object's
 * row, and attributes choose the columns and the property-grid display.
 */
using System;using System.ComponentModel;
namespace DataBase.Shared{[TypeConverter(typeof(ExpandableObjectConverter))]
public class Orijentacija:Basics.Logika,Basics.IDatabaseObject{public Orijentacija(){
// The generated key is read with GetLastInsertedId straight after the insert and stored in _id
// directly, bypassing the Id setter.
SetupFields();string Stavka=ManageDB.CreateSQLInsert(this);ManageDB.ExecuteNonQuery(Stavka);_id=ManageDB.GetLastInsertedId();
OrijentacijaCollection.Instance.Add(this);
}public Orijentacija(int Id){SetupFields();
System.Data.Common.DbDataReader dr=ManageDB.GetDataReader("SELECT * FROM Orijentacije WHERE Id = '"+Id+"'");
// If no row matches, the object keeps its SetupFields defaults: an empty Naziv and Id 0.
if(dr.Read()){
FillObject(dr);}}public Orijentacija(System.Data.Common.DbDataReader dr){
FillObject(dr);
 }private void FillObject(System.Data.Common.DbDataReader dr){
SetupFields();try{Basics.Logika.InitializeObject(this,dr);}catch(Exception){throw;}
 } public void Dispose(object objectToDispose){
ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
objectToDispose=null;System.GC.Collect();
}
public const string category="Osnovni podaci o orijentacije";public const string categoryDesc="Omogućuje promjenu osnovnih podataka orijentacije";public const string catOsnovniPodaci="Osnovni podaci";
/// <summary>
/// Id is flagged as an auto-increment primary key, so the database assigns its value.
/// </summary>
int _id;[Basics.PrimaryKey(true),Basics.AutoIncrement(true),Description("Identifikacijski broj orijentacije"),ReadOnly(true),DisplayName("#"),Category(DataBase.Shared.Orijentacija.catOsnovniPodaci),Basics.DataBase(true)]
public int Id{get{return _id;}private set{if(_id!=value){_id=value;OnPropertyValueChanged();}}}
string _naziv="";[Category(Shared.Orijentacija.category),DefaultValue(""),DisplayName("Orijentacija"),Basics.DataBase(true),Description("Naziv orijentacije")]
public string Naziv{get{return _naziv;}set{if(_naziv!=value){_naziv=value;}}}
/// <summary>
/// Fixed Id values map to compass abbreviations, e.g. Id 5 gives "NE". Any other Id, including 0
/// for an unloaded row, gives an empty string.
/// </summary>
[Browsable(false)]public string NazivEngShort{get{return GetNazivEngShort();}}string GetNazivEngShort(){string Value="";
switch(Id){case 1:Value="E";break;case 2:Value="W";break;case 3:Value="N";break;case 4:Value="S";break;case 5:Value="NE";break;
case 6:Value="NW";break;case 7:Value="SE";break;case 8:Value="SW";
// Sets the table name used by this class.
break; }return Value;}void SetupFields(){CorrespondingTable="Orijentacije";_naziv="";}

[Basics.IdejniProjektVisible(false),Basics.EnergetskiCertifikatVisible(false),Basics.StambeneNestambeneVisible(false),Basics.SlobodnostojeceVisible(false),Basics.GlavniProjektVisible(false)]
[Browsable(false)]public override string ObjectName{get{return "Orijentacija";}}
}}//namespace DataBase.Shared
