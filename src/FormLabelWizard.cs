/*
 * Loads the settings held in csprint into the controls each time the form is shown, converting
 * stored 1/100-inch values to millimetres. ShowPreview turns the values being edited back into
 * 1/100 inch, derives each label's width and height and redraws the preview image. OK_Click checks
 * the derived label size, writes the edited values back to csprint, then closes the dialog.
 * csprint and papers are shared by these handlers, and papers is refilled on every show.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 标签设置：纸张、边距、标签排列、形状、打印机和网格。尺寸以毫米显示，CsPrint中以1/100英寸保存。
    /// </summary>
    public partial class FormLabelWizard : Form
    {
        /// <summary>
        /// Read on every show and written only by OK_Click, so whatever object is here when the
        /// form becomes visible is the one edited.
        /// </summary>
        public CsPrint csprint = new CsPrint();
        /// <summary>
        /// 当前打印机支持的纸张，与PaperNameCb中第1项之后的各项一一对应
        /// </summary>
        private ArrayList papers;

        public FormLabelWizard()
        {
            InitializeComponent();
        }

        #region 方法
        /// <summary>
        /// Takes 1/100 inch and returns millimetres rounded to one decimal place.
        /// </summary>
        private static decimal ToMm(int pinch)
        {
            return (decimal)Math.Round(ConVT.fPInchConvertToMm(pinch), 1);
        }

        /// <summary>
        /// Multiplying by 10 gives tenths of a millimetre, and the cast drops anything finer; for
        /// example, 25.47 becomes 254.
        /// </summary>
        private static int ToPInch(NumericUpDown mm)
        {
            return ConVT.iCmmConvertToPInch((int)(mm.Value * 10));
        }

        /// <summary>
        /// 显示时从csprint读入各项
        /// </summary>
        private void FormLabelWizard_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, and returning here stops hiding from
            // reloading the controls.
            if (!this.Visible)
                return;
            MyNameTb.Text = csprint.MyName;
            papers = csprint.Paper;
            PaperNameCb.Items.Clear();
            // Item 0 stands for custom paper, so papers[i] is item i+1. index stays 0 and selects
            // custom paper when no paper name equals csprint.PaperName.
            PaperNameCb.Items.Add("自定义纸张");
            int index = 0;
            foreach (PaperSize ps in papers)
            {
                PaperNameCb.Items.Add(ps.PaperName);
                if (ps.PaperName == csprint.PaperName)
                    index = PaperNameCb.Items.Count - 1;
            }
            PaperNameCb.SelectedIndex = index;
            // Written after the selection, so the stored width and height are shown rather than
            // the selected paper's own size.
            PaperWidthNud.Value = ToMm(csprint.PaperWidth);
            PaperHeightNud.Value = ToMm(csprint.PaperHeight);
            PaperLeftNud.Value = ToMm(csprint.PaperLeft);
            PaperRightNud.Value = ToMm(csprint.PaperRight);
            PaperTopNud.Value = ToMm(csprint.PaperTop);
            PaperBottomNud.Value = ToMm(csprint.PaperBottom);
            LabelNumXNud.Value = csprint.LabelNumX;
            LabelNumYNud.Value = csprint.LabelNumY;
            LabelDisXNud.Value = ToMm(csprint.LabelDisX);
            LabelDisYNud.Value = ToMm(csprint.LabelDisY);
            LabelShapeTypeCb.SelectedIndex = (int)csprint.LabelShapeType;
            LabelRadiusNud.Value = (decimal)csprint.LabelRadius;
            LabelHeadToCb.SelectedIndex = (int)csprint.LabelHeadTo;
            NumOfEveryLabelNud.Value = csprint.NumOfEveryLabel;
            PrinterNameCb.Items.Clear();
            foreach (string p in csprint.Printer)
                PrinterNameCb.Items.Add(p);
            PrinterNameCb.SelectedItem = csprint.PrinterName;
            IsGridOnCk.Checked = csprint.IsGridOn;
            // GridSize and SnapSize are stored in tenths and shown divided by 10, so 25 shows as
            // 2.5. OK_Click multiplies by 10 again.
            GridSizeNud.Value = csprint.GridSize / 10m;
            IsSnapOnCk.Checked = csprint.IsSnapOn;
            SnapSizeNud.Value = csprint.SnapSize / 10m;
            ShowPreview(null, null);
        }

        /// <summary>
        /// 选择打印机纸张时取其宽高
        /// </summary>
        private void PaperNameCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Custom paper keeps the width and height already typed. Any other item maps to papers
            // one place lower.
            if (PaperNameCb.SelectedIndex > 0)
            {
                PaperSize ps = (PaperSize)papers[PaperNameCb.SelectedIndex - 1];
                PaperWidthNud.Value = ToMm(ps.Width);
                PaperHeightNud.Value = ToMm(ps.Height);
            }
        }

        /// <summary>
        /// 按正在编辑的值计算标签宽高并重画纸张预览
        /// </summary>
        private void ShowPreview(object sender, EventArgs e)
        {
            int paperWidth = ToPInch(PaperWidthNud);
            int paperHeight = ToPInch(PaperHeightNud);
            int left = ToPInch(PaperLeftNud);
            int right = ToPInch(PaperRightNud);
            int top = ToPInch(PaperTopNud);
            int bottom = ToPInch(PaperBottomNud);
            int numX = (int)LabelNumXNud.Value;
            int numY = (int)LabelNumYNud.Value;
            int disX = ToPInch(LabelDisXNud);
            int disY = ToPInch(LabelDisYNud);
            // Margins and the numX-1 gaps are removed from the paper, and the rest is split evenly
            // and truncated. For example, 850 wide with margins 50 and 50, 3 across and gaps of 25
            // gives (850-100-50)/3 = 233.33, which becomes 233.
            int labelWidth = (int)((paperWidth - left - right - ((numX - 1) * disX)) / (float)numX);
            int labelHeight = (int)((paperHeight - top - bottom - ((numY - 1) * disY)) / (float)numY);
            LabelWidthTb.Text = ToMm(labelWidth).ToString();
            LabelHeightTb.Text = ToMm(labelHeight).ToString();
            // The previous preview bitmap is released before it is replaced.
            if (pictureBox1.Image != null)
                pictureBox1.Image.Dispose();
            pictureBox1.Image = csprint.MarginPreview(paperWidth, paperHeight, left, right, top, bottom, labelWidth, labelHeight, disX, disY, numX, numY,
                (LabelShape)Math.Max(LabelShapeTypeCb.SelectedIndex, 0), (float)LabelRadiusNud.Value);
        }

        /// <summary>
        /// 边距、间距和个数先于纸张宽高写入，纸张宽高的写入再按它们算出标签宽高
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // Checks the size last shown by ShowPreview. Zero or less means margins and gaps use
            // up the paper, and nothing is written to csprint.
            if (decimal.Parse(LabelWidthTb.Text) <= 0 || decimal.Parse(LabelHeightTb.Text) <= 0)
            {
                MessageBox.Show("标签宽和标签高须大于0，请调整纸张、页边距、个数或间距");
                return;
            }
            csprint.MyName = MyNameTb.Text;
            csprint.PaperName = PaperNameCb.Text;
            csprint.PaperLeft = ToPInch(PaperLeftNud);
            csprint.PaperRight = ToPInch(PaperRightNud);
            csprint.PaperTop = ToPInch(PaperTopNud);
            csprint.PaperBottom = ToPInch(PaperBottomNud);
            csprint.LabelNumX = (int)LabelNumXNud.Value;
            csprint.LabelNumY = (int)LabelNumYNud.Value;
            csprint.LabelDisX = ToPInch(LabelDisXNud);
            csprint.LabelDisY = ToPInch(LabelDisYNud);
            csprint.PaperWidth = ToPInch(PaperWidthNud);
            csprint.PaperHeight = ToPInch(PaperHeightNud);
            csprint.LabelShapeType = (LabelShape)LabelShapeTypeCb.SelectedIndex;
            csprint.LabelRadius = (float)LabelRadiusNud.Value;
            csprint.LabelHeadTo = (LabelHeadTo)LabelHeadToCb.SelectedIndex;
            csprint.NumOfEveryLabel = (int)NumOfEveryLabelNud.Value;
            // A null selection or an unchanged name leaves the printer setting as it is.
            if (PrinterNameCb.SelectedItem != null && (string)PrinterNameCb.SelectedItem != csprint.PrinterName)
                csprint.PrinterName = (string)PrinterNameCb.SelectedItem;
            csprint.IsGridOn = IsGridOnCk.Checked;
            csprint.GridSize = (int)(GridSizeNud.Value * 10);
            csprint.IsSnapOn = IsSnapOnCk.Checked;
            csprint.SnapSize = (int)(SnapSizeNud.Value * 10);
            // Setting DialogResult closes a modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Nothing has been written to csprint, so cancelling keeps the earlier settings.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
