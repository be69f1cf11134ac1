using System.Collections.Generic;
using SelriVel.UI.MailPreview;
using SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter;

namespace SysPreviewControls.Classes
{
    /// <summary>
    /// Methods shared by the preview controls.
    /// </summary>
    internal class CommonMethods
    {
        /// <summary>
        /// Tokens to highlight in a field: those for all fields (key "") and those for the field, without repeats.
        /// </summary>
        internal HighlightTokens[] GetToken(Dictionary<string, HighlightTokens[]> p_highlightTokens, string p_fieldName)
        {
            // A new presenter is made only to reach its GetToken, so the calendar view merges
            // tokens by the same rules as the mail view.
            return new NormalMailViewPresenter().GetToken(p_highlightTokens, p_fieldName);
        }
    }
}
