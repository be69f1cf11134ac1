/*
 * Reads the project's named resources through one ResourceManager that is made on first use and
 * then kept.
 */
using System.Drawing;
using System.Resources;

namespace SelriVel.UI.MailPreview.Properties
{
    /// <summary>
    /// The project's resources (Resources.resx): the strings of the views and the placeholder picture.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Made on the first access only; later reads reuse the same manager.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("SelriVel.UI.MailPreview.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap no_preview_available
        {
            // The object of that name, cast to Bitmap.
            get { return (Bitmap)ResourceManager.GetObject("no_preview_available"); }
        }
    }
}
