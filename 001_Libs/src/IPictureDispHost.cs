/*
 * Wraps AxHost's protected static helpers, which convert between System.Drawing images and COM
 * picture objects, in a subclass that can't be created.
 */
using System.Drawing;
using System.Windows.Forms;

namespace iAutoSave
{
    internal sealed class IPictureDispHost : AxHost
    {
        /// <summary>
        /// The private constructor blocks instances, and the base constructor needs a class id
        /// string.
        /// </summary>
        private IPictureDispHost() : base(string.Empty)
        {
        }

        public static object GetIPictureDispFromPicture(Image image)
        {
            return AxHost.GetIPictureDispFromPicture(image);
        }

        public static Image GetPictureFromIPicture(object picture)
        {
            return AxHost.GetPictureFromIPicture(picture);
        }
    }
}
