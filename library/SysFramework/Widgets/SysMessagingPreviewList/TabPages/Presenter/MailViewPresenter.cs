using System.Collections.Generic;
using System.IO;
using SelriVel.UI.MailPreview;
using TORTEZA.SysMessagingItems;

namespace SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Base of the mail presenters: what they ask of the widget's host.
    /// </summary>
    internal abstract class MailViewPresenter : ViewPresenter
    {
        /// <summary>
        /// The host returns highlight tokens keyed by field name. Tokens under the key "" apply to
        /// every field, because GetToken adds them whatever field is asked for.
        /// </summary>
        internal delegate Dictionary<string, HighlightTokens[]> GetHighlightTokens();
        internal delegate HighlightTokens[] GetHighlightTokensForField(string p_field, string p_data);
        internal delegate object RequestItem(object p_itemID);
        internal delegate Dictionary<string, string> RequestTagDescription(string p_tagName, object p_mailID);

        internal GetHighlightTokens m_OnGetHighlightTokens;
        internal GetHighlightTokensForField m_onGetHighlightingTokesForField;
        internal RequestItem m_OnRequestItem;
        internal RequestTagDescription m_OnRequestTagDescription;

        /// <summary>
        /// The mail's HTML body, empty when it has none.
        /// </summary>
        internal string ProcessHTMLBody(Mail p_mail)
        {
            // Callers test the result with IsNullOrEmpty, so a missing HTML body reads the same as
            // an empty one.
            return p_mail.HTMLBody ?? string.Empty;
        }

        /// <summary>
        /// The file name without the characters a file name cannot hold.
        /// </summary>
        internal string RemoveInvalidCharsFromFileName(string p_fileName)
        {
            // Splitting on every invalid character and joining the pieces drops those characters,
            // e.g. "a:b?.txt" becomes "ab.txt". A null name throws.
            return string.Concat(p_fileName.Split(Path.GetInvalidFileNameChars()));
        }
    }
}
