/*
 * Pairs an id and a KlimatskiPodaci.Grad value with two float arrays, F_H and F_W. The constructor
 * stores the array references as given, without copying or checking length, so later changes to
 * the caller's arrays show through here.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    public class TezinskiFaktor
    {
        public int Id { get; set; }
        public KlimatskiPodaci.Grad Grad { get; set; }
        public float[] F_H { get; set; }
        public float[] F_W { get; set; }
        
        public TezinskiFaktor(int id, KlimatskiPodaci.Grad grad, float[] f_H, float[] f_W)
        {
            this.Id = id;
            this.Grad = grad;
            this.F_H = f_H;
            this.F_W = f_W;
        }
    }
}
