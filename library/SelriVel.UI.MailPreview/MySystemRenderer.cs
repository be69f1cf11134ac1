/*
 * System-style toolstrip renderer whose empty border override makes it draw no border.
 */
using System.Windows.Forms;

namespace SelriVel.UI.MailPreview
{
    public class MySystemRenderer : ToolStripSystemRenderer
    {
        public MySystemRenderer()
        {
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
