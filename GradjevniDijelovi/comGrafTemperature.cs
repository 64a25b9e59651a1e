/*
 * Stores the diffusion calculation it is given and, under the same four conditions as the EI
 * graph, asks it for a layer image through Drawing_Slojevi2D and shows that image in the picture
 * box. When a condition fails, the previous image stays. Clear empties the picture box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GradjevniDijelovi
{
    public partial class comGrafTemperature : UserControl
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
        public comGrafTemperature()
        {
            InitializeComponent();
        }

        public void CrtajGraf(Proracuni.GradjevniDijelovi.LogProracunDifuzije dif,int mj)
        {
            ProracunDifuzije = dif;

            if (ProracunDifuzije != null && ProracunDifuzije.GradjevniDio != null &&
                !ProracunDifuzije.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana && ProracunDifuzije.DifuzijaMoguca)
            {
                // Width and height are read at call time, so the image matches the box's current
                // size; after a resize the image is not redrawn until CrtajGraf runs again.
                Image img = ProracunDifuzije.Drawing_Slojevi2D(pboxTemperature.Width,pboxTemperature.Height,mj);
                pboxTemperature.Image = img;
            }
        }
        public void Clear()
        {
            pboxTemperature.Image = null;
        }
    }
}
