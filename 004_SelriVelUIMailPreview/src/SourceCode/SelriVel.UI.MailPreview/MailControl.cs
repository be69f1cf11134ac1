using System.Windows.Forms;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// View of a mail's details.
    /// </summary>
    public class MailControl : UserControl
    {
        public enum BodyType
        {
            HTML,
            RTF,
            Text
        }

        public enum AttributeName
        {
            From,
            To,
            Cc,
            Bcc,
            Subject,
            SentOn
        }
    }
}
