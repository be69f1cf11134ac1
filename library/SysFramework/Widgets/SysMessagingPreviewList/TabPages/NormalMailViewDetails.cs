/*
 * Collects what a MailControl is to show for one mail: the body with its type, one value per
 * header attribute and a list of attachments, each text paired with the HighlightTokens that mark
 * search hits in it. The Add methods fill it, and the fields stay internal so the code that shows
 * the mail reads them directly.
 */
using System.Collections.Generic;
using System.Drawing;
using SelriVel.UI.MailPreview;

namespace SysFramework.Widgets.SysMessagingPreviewList.TabPages
{
    /// <summary>
    /// The details of a mail that a MailControl shows.
    /// </summary>
    internal class NormalMailViewDetails
    {
        /// <summary>
        /// A value with the search hits to paint in it.
        /// </summary>
        internal class FieldDetails
        {
            internal string m_value;
            internal HighlightTokens[] m_tokens;
        }

        /// <summary>
        /// An attachment's name and ID; painted in m_color when m_highlight.
        /// </summary>
        internal class AttachmentDetails
        {
            internal string m_name;
            internal object m_id;
            internal bool m_highlight;
            internal Color m_color;
        }

        internal FieldDetails m_body;
        internal MailControl.BodyType m_bodyType;
        /// <summary>
        /// Keyed by attribute, so adding the same header a second time replaces the first value and
        /// its tokens.
        /// </summary>
        internal Dictionary<MailControl.AttributeName, FieldDetails> m_headers = new Dictionary<MailControl.AttributeName, FieldDetails>();
        /// <summary>
        /// Kept in the order added; the same name or ID may appear more than once.
        /// </summary>
        internal List<AttachmentDetails> m_attachments = new List<AttachmentDetails>();
        internal List<string> m_List;
        internal object m_objMailID;

        internal void AddBodyDetails(string p_body, MailControl.BodyType p_bodyType, HighlightTokens[] p_tokens)
        {
            // Each call replaces the previous body and its tokens, and the body type is set in the
            // same call.
            m_body = new FieldDetails { m_value = p_body, m_tokens = p_tokens };
            m_bodyType = p_bodyType;
        }

        internal void AddHeaderDetails(MailControl.AttributeName p_attribute, string p_value, HighlightTokens[] p_tokens)
        {
            m_headers[p_attribute] = new FieldDetails { m_value = p_value, m_tokens = p_tokens };
        }

        internal void AddAttachmentDetails(string p_name, object p_id, bool p_highlight, Color p_color)
        {
            m_attachments.Add(new AttachmentDetails { m_name = p_name, m_id = p_id, m_highlight = p_highlight, m_color = p_color });
        }
    }
}
