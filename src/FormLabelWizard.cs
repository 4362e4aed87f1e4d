using System.Windows.Forms;

namespace TelmeNex
{
    public partial class FormLabelWizard : Form
    {
        public CsPrint csprint = new CsPrint();
    }
}
