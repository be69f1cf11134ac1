/*
 * Builds the items and highlight tokens that the widget tests preview, and reads non-public
 * instance fields by reflection so the tests can inspect the controls a widget keeps inside it.
 * PaintedAt looks at the coloured ranges recorded by the Tarro rich text box to find which colour
 * covers a span of text.
 */
using System.Drawing;
using System.Reflection;
using SelriVel.UI.MailPreview;
using TORTEZA.SysMessagingItems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MailExaminer.Tests
{
    /// <summary>
    /// Items and tokens the tests build, and a look at a control's private parts.
    /// </summary>
    internal static class Sample
    {
        /// <summary>
        /// The reader and mailbox parts of the ID are fixed, so appointments built here differ only
        /// by folder, item ID and subject.
        /// </summary>
        internal static AppointmentItem Appointment(string p_folder, string p_id, string p_subject)
        {
            return new AppointmentItem { Appointment_ID = new AppointmentID("reader", "mailbox", p_folder, p_id), Subject = p_subject };
        }

        internal static HighlightTokens Token(string p_value, Color p_color, SearchMode p_mode = SearchMode.Exact, RegularExpressionTemplate p_template = RegularExpressionTemplate.ContainingToken)
        {
            return new HighlightTokens { value = p_value, objColor = p_color, objSearchMode = p_mode, objRegexTemplate = p_template };
        }

        internal static T Field<T>(object p_owner, string p_name)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException here, and a wrong T ends in an InvalidCastException.
            return (T)p_owner.GetType().GetField(p_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(p_owner);
        }

        /// <summary>
        /// Colour painted last over the text from p_start for p_length, or Color.Empty.
        /// </summary>
        internal static Color PaintedAt(System.Windows.Forms.RichTextBox p_box, int p_start, int p_length)
        {
            Color l_color = Color.Empty;
            // The cast needs the box to be a Tarro RichTextBox; a plain box throws
            // InvalidCastException.
            foreach (Tarro.Windows.Forms.SelectionIndex l_index in ((Tarro.Windows.Forms.RichTextBox)p_box).PaintedIndexes)
            {
                // A range counts only if it holds the whole span, and later matches overwrite
                // earlier ones. For example, a range with Start 7 and Length 4 covers query (7,
                // 4), since 7 <= 7 and 11 <= 11.
                if (l_index.Start <= p_start && p_start + p_length <= l_index.Start + l_index.Length)
                    l_color = l_index.Color;
            }
            return l_color;
        }
    }
}
