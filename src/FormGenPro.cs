using System.Windows.Forms;

namespace TelmeNex
{
    public partial class FormGenPro : Form
    {
        public TabControl tabControl1 = new TabControl();

        public FormGenPro(CsEleBase e)
        {
            for (int i = 0; i < 4; i++)
                tabControl1.TabPages.Add(new TabPage());
        }
    }
}
