using System;
using System.Collections.Generic;
using SelriVel.UI.MailPreview;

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
            List<HighlightTokens> l_tokens = new List<HighlightTokens>();
            try
            {
                foreach (string l_key in new string[] { string.Empty, p_fieldName })
                {
                    HighlightTokens[] l_fieldTokens = null;
                    if (p_highlightTokens == null || !p_highlightTokens.TryGetValue(l_key, out l_fieldTokens) || l_fieldTokens == null)
                        continue;
                    foreach (HighlightTokens l_token in l_fieldTokens)
                    {
                        if (l_token != null && !l_tokens.Exists(t => t.value == l_token.value && t.objColor == l_token.objColor
                            && t.objSearchMode == l_token.objSearchMode && t.objRegexTemplate == l_token.objRegexTemplate))
                            l_tokens.Add(l_token);
                    }
                }
            }
            catch (Exception l_exception)
            {
                MessageClass.m_objLogFile.LogError("CommonMethods", "GetToken", l_exception);
            }
            return l_tokens.ToArray();
        }
    }
}
