using System.Windows.Forms;

namespace TelmeNex
{
    public partial class FormTextPro : Form
    {
        public TabControl tabControl1 = new TabControl();

        public FormTextPro(CsEleText e)
        {
            for (int i = 0; i < 4; i++)
                tabControl1.TabPages.Add(new TabPage());
        }
    }
}
