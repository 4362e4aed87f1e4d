using System.Windows.Forms;

namespace TelmeNex
{
    public partial class FormPrintWizard : Form
    {
        public FormPrintWizard(CsMainDrawBoard board)
        {
        }
    }
}
