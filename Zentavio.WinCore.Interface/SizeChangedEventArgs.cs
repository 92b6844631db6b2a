/*
 * Holds one Size, set once by the constructor and read back only through the MinimumSize property.
 */
using System.Drawing;

namespace Zentavio.WinCore.Interface
{
    public class SizeChangedEventArgs
    {
        private Size size;
        public Size MinimumSize { get { return this.size; } }

        public SizeChangedEventArgs(Size size)
        {
            this.size = size;
        }
    }
}
