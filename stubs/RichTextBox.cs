// Stand-in, compiled only off Windows, for the Windows RichTextBox's handling of rich text, which
// Mono's RichTextBox does not match: loaded from Rtf, it holds an extra "\n" at the end, which
// the caret can pass (what is typed there goes onto a second line, in the default colour, as does
// text typed over a selection that takes it in); characters above U+00FF are written as invalid
// \'XXXX escapes (Chinese comes back garbled); the text colour is written without \cf; and at a
// caret with nothing selected it reports the default colour and font instead of those of the
// character after it. The board turns text into rich text and back on every redraw and print, so
// texts grew, lost their colour and Chinese. The project's code names RichTextBox inside namespace
// TelmeNex, so it finds this class first. The rich text it writes is one run: the text in the
// colour and font of its first character, as the project reads and writes it.
using System.Drawing;
using System.Text;

namespace TelmeNex
{
    public class RichTextBox : System.Windows.Forms.RichTextBox
    {
        public new string Rtf
        {
            get
            {
                Color color = AtStart(() => base.SelectionColor);
                Font font = AtStart(() => base.SelectionFont) ?? Font;
                StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fnil ");
                Escape(rtf, font.Name);
                rtf.AppendFormat(@";}}}}{{\colortbl ;\red{0}\green{1}\blue{2};}}\pard\f0\fs{3}\cf1 ", color.R, color.G, color.B, (int)(font.SizeInPoints * 2));
                Escape(rtf, Text);
                return rtf.Append(@"\par}").ToString();
            }
            set
            {
                base.Rtf = value;
                // The extra "\n" is taken out, so that the end of the text is the end of the box; the caret
                // is then put at the start (left after the deletion, an emptied box threw on SelectionColor).
                if (base.Text.EndsWith("\n"))
                {
                    Select(base.Text.Length - 1, 1);
                    SelectedText = "";
                    Select(0, 0);
                }
            }
        }

        public override string Text
        {
            set
            {
                Color color = SelectionColor;
                Font font = SelectionFont;
                base.Text = value;
                SelectAll();
                base.SelectionColor = color;
                if (font != null)
                    base.SelectionFont = font;
                Select(0, 0);
            }
        }

        public new Color SelectionColor
        {
            get { return SelectionLength > 0 ? base.SelectionColor : AtStart(() => base.SelectionColor); }
            set { base.SelectionColor = value; }
        }

        public new Font SelectionFont
        {
            get { return SelectionLength > 0 ? base.SelectionFont : AtStart(() => base.SelectionFont); }
            set { base.SelectionFont = value; }
        }

        // What the first character carries (the text's formatting), leaving the selection as it was.
        private T AtStart<T>(System.Func<T> read)
        {
            if (TextLength == 0)
                return read();
            int start = SelectionStart, length = SelectionLength;
            Select(0, 1);
            T value = read();
            Select(start, length);
            return value;
        }

        private static void Escape(StringBuilder rtf, string text)
        {
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    rtf.Append('\\').Append(c);
                else if (c == '\n')
                    rtf.Append(@"\par ");
                else if (c > 127)
                    rtf.Append(@"\u").Append((short)c).Append('?');
                else
                    rtf.Append(c);
            }
        }
    }
}
