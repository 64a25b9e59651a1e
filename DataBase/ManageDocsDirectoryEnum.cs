/*
 * Names the fixed set of document directories the program manages.
 */
namespace DataBase{
public enum ManageDocsDirectoryEnum{Projects,Working,BackUp,Template,Unsaved,Recovery,DataBase,Settings,ImportTemporary,InfoDirectory,Documents,EKO,GHEProjekti}}
