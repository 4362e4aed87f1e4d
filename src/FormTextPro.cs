using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 文本属性：文本、数据源、旋转
    /// </summary>
    public partial class FormTextPro : Form
    {
        private CsEleText t;
        private Font efont;

        public FormTextPro(CsEleText t)
        {
            InitializeComponent();
            this.t = t;
            efont = t.EFont;
            lbFont.Text = efont.Name + " " + efont.Size;
            nudWordSpace.Value = t.WordSpcace;
            chkMultiLine.Checked = t.IsMultiLine;
            chkInverse.Checked = t.IsInverse;
            cbMirror.SelectedIndex = (int)t.MirrorType;
            dataSourcePage1.ShowData(t);
            nudAngle.Value = t.RotationAngle;
            cbRotateBase.SelectedIndex = (int)t.RotateBase;
        }

        private void FormTextPro_Load(object sender, EventArgs e)
        {
            // Loaded here, not in the constructor: Mono resets the colour of text loaded before showing.
            // The text is drawn in the colour at the start of the rich text, so the colour list
            // shows that one.
            richTextBox1.Rtf = t.rtf;
            int color = richTextBox1.SelectionColor.ToArgb();
            foreach (string n in cbColor.Items)
                if (Color.FromName(n).ToArgb() == color)
                    cbColor.SelectedItem = n;
        }

        private void cbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox1.Select(0, richTextBox1.TextLength);
            richTextBox1.SelectionColor = Color.FromName(cbColor.Text);
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = efont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                efont = fontDialog1.Font;
                lbFont.Text = efont.Name + " " + efont.Size;
            }
        }

        /// <summary>
        /// The box height is not set here: the element's next DrawElement derives it from the
        /// font size.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            t.rtf = richTextBox1.Rtf;
            t.EFont = efont;
            t.WordSpcace = (int)nudWordSpace.Value;
            t.IsMultiLine = chkMultiLine.Checked;
            t.IsInverse = chkInverse.Checked;
            t.MirrorType = (Imagetype)cbMirror.SelectedIndex;
            dataSourcePage1.SaveData(t);
            t.RotationAngle = (int)nudAngle.Value;
            t.RotateBase = (RotateType)cbRotateBase.SelectedIndex;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            t.IsCanceled = true;
            this.Close();
        }
    }
}
