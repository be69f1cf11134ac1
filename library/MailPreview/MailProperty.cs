/*
 * Plain data holder for one mail item's subject, recipients, sender, date, attachment text, body
 * and tag, each kept as a public string.
 */
namespace MailPreview
{
    internal class MailProperty
    {
        public string StrSubject;
        public string StrTo;
        public string StrCc;
        public string StrFrom;
        public string StrDate;
        public string StrAttachment;
        public string StrBody;
        public string strTag;

        /// <summary>
        /// Sets every field to an empty string, so a new instance has no null fields until a caller
        /// assigns one.
        /// </summary>
        public MailProperty()
        {
            this.StrSubject = string.Empty;
            this.StrTo = string.Empty;
            this.StrCc = string.Empty;
            this.StrFrom = string.Empty;
            this.StrDate = string.Empty;
            this.StrAttachment = string.Empty;
            this.StrBody = string.Empty;
            this.strTag = string.Empty;
        }
    }
}
