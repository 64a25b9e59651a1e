/*
 * Holds one boolean pass flag, true at start, set through Flag or SetFlag; nothing here blocks or
 * waits.
 */
namespace Basics
{
    public class Semaphore
    {
        private bool flag = true;
        public bool Flag
        {
            set { flag = value; }
            get { return flag; }
        }
        public void SetFlag(bool AllowPass)
        {
            Flag = AllowPass;
        }

        public Semaphore()
        {

        }
    }
}
