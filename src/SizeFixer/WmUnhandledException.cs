/*
 * Declares an empty class whose constructor does nothing.
 */
using System.Windows.Forms;

namespace SizeFixer
{
    class WmUnhandledException
    {
        public WmUnhandledException()
        {
        }
    }
}
