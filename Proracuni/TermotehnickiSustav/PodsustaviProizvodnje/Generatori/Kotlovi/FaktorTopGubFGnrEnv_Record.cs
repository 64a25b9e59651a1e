/*
 * Holds one row of values: an integer id, a double factor, two integer codes and a default flag.
 * All of them are set through the constructor and can be read and written afterwards. With no
 * access modifier the class is internal to its assembly, unlike the two public records beside it.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    class FaktorTopGubFGnrEnv_Record : Logika
    {
        int _id;
        double _faktorToplGub;
        int _vrsteKotlova;
        int _kotao;
        bool _default;
 
        //---------------------------------------------------------------
        public override string ObjectName
        {
            // The label is fixed and does not depend on any field of the record.
            get { return "Faktor korekcije pri punom opterećenju"; }
        }
        //---------------------------------------------------------------
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        //---------------------------------------------------------------
        public double FaktorToplinskihGubitaka
        {
            get { return _faktorToplGub; }
            set { _faktorToplGub = value; }
        }
        //---------------------------------------------------------------
        public int VrsteKotlova
        {
            get { return _vrsteKotlova; }
            set { _vrsteKotlova = value; }
        }
        //---------------------------------------------------------------
        public int Kotao
        {
            get { return _kotao; }
            set { _kotao = value; }
        }
        //---------------------------------------------------------------
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        //---------------------------------------------------------------
        public FaktorTopGubFGnrEnv_Record(int id, double faktorToplGub, int vrsteKotlova, int kotao, bool _default = false )
        {
            // The two trailing int parameters come as vrsteKotlova then kotao; because they share
            // a type, swapped positional arguments still compile, so callers must keep this order.
            _id = id;
            _vrsteKotlova = vrsteKotlova;
            _faktorToplGub = faktorToplGub;
            _kotao = kotao;
            // The parameter _default hides the field of the same name, so this. is required;
            // without it the parameter would be assigned to itself and the field would stay false.
            this._default = _default;
        }
        //---------------------------------------------------------------
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
