/*
 * Stores the diffusion calculation it is given and, only when that calculation has a building
 * element whose kind does not prohibit internal condensation and DifuzijaMoguca is true, puts the
 * image from Drawing_OkomCrteEI into the picture box for the given mj. When any condition fails,
 * the picture box keeps whatever image it already had. Clear empties it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GradjevniDijelovi
{
    public partial class comGrafEI : UserControl
    {

        private Proracuni.GradjevniDijelovi.LogProracunDifuzije _proracunDifuzije = null;
        public Proracuni.GradjevniDijelovi.LogProracunDifuzije ProracunDifuzije
        {
            get { return _proracunDifuzije; }
            set { _proracunDifuzije = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public comGrafEI()
        {
            InitializeComponent();
        }
        public void CrtajGraf(Proracuni.GradjevniDijelovi.LogProracunDifuzije dif,int mj)
        {
            ProracunDifuzije = dif;
            // The element's kind, VrstaGradjevnogDijela, is read without its own null check, so it
            // must be set whenever GradjevniDio is.
            if (ProracunDifuzije != null && ProracunDifuzije.GradjevniDio != null &&
                !ProracunDifuzije.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana && ProracunDifuzije.DifuzijaMoguca)
            {
                Image img = ProracunDifuzije.Drawing_OkomCrteEI(pboxEI,mj);
                pboxEI.Image = img;
            }
        }

        public void Clear()
        {
            pboxEI.Image = null;
        }
    }

}
