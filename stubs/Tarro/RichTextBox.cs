// Stand-in for Tarro.Windows.Forms.RichTextBox (outside code that cannot be had here):
// a RichTextBox that finds search hits and paints their background.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Tarro.Windows.Forms
{
    /// <summary>
    /// One place of the text to paint: start, length and colour.
    /// </summary>
    public class SelectionIndex
    {
        public int Start;
        public int Length;
        public Color Color;

        public SelectionIndex(int p_start, int p_length, Color p_color)
        {
            Start = p_start;
            Length = p_length;
            Color = p_color;
        }
    }

    /// <summary>
    /// RichTextBox with search-hit highlighting.
    /// </summary>
    public class RichTextBox : System.Windows.Forms.RichTextBox
    {
        private List<SelectionIndex> m_painted = new List<SelectionIndex>();

        /// <summary>
        /// Places painted since the text or its colours were last reset
        /// (Mono's RichTextBox reads back only the last selection colour set).
        /// </summary>
        public IList<SelectionIndex> PaintedIndexes
        {
            get { return m_painted.AsReadOnly(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                m_painted.Clear();
                base.Text = value;
            }
        }

        /// <summary>
        /// Puts the caret at the start and scrolls to it.
        /// </summary>
        public void ScrollToStart()
        {
            Select(0, 0);
            ScrollToCaret();
        }

        /// <summary>
        /// Sets all text back to no highlight; the caret goes back to the start when asked.
        /// </summary>
        public void ClearBackColor(bool p_toStart)
        {
            int l_start = SelectionStart;
            SelectAll();
            SelectionBackColor = BackColor;
            Select(p_toStart ? 0 : l_start, 0);
            m_painted.Clear();
        }

        /// <summary>
        /// Adds each place of the text (the first only unless p_all) to the list, in the colour given.
        /// </summary>
        public void Highlight(string p_text, Color p_color, bool p_matchCase, bool p_wholeWord, ref List<SelectionIndex> p_indexes, bool p_all)
        {
            if (string.IsNullOrEmpty(p_text))
                return;
            string l_source = Text;
            StringComparison l_compare = p_matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int l_at = l_source.IndexOf(p_text, l_compare); l_at >= 0; l_at = l_source.IndexOf(p_text, l_at + p_text.Length, l_compare))
            {
                int l_end = l_at + p_text.Length;
                if (p_wholeWord && ((l_at > 0 && char.IsLetterOrDigit(l_source[l_at - 1])) || (l_end < l_source.Length && char.IsLetterOrDigit(l_source[l_end]))))
                    continue;
                p_indexes.Add(new SelectionIndex(l_at, p_text.Length, p_color));
                if (!p_all)
                    break;
            }
        }

        /// <summary>
        /// Paints the background of each place.
        /// </summary>
        public void Highlight(List<SelectionIndex> p_indexes)
        {
            foreach (SelectionIndex l_index in p_indexes)
            {
                Select(l_index.Start, l_index.Length);
                SelectionBackColor = l_index.Color;
                m_painted.Add(l_index);
            }
            Select(0, 0);
        }
    }
}
