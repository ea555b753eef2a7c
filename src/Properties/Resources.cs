/*
 * The toolbar and button images read by the Designer. The original pictures are not part of the
 * project, so both are blank 32x32 placeholders.
 */
using System.Drawing;

namespace RenveNex.Properties
{
    internal static class Resources
    {
        internal static Bitmap refresh32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap file_save_as_icon32
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
