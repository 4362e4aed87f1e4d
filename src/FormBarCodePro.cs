/*
 * Edits the properties of one CsBarcode in a dialog. The constructor copies each barcode field
 * into a control, the data-source page included, and OK_Click copies every control back into the
 * same fields before closing. Cancel_Click writes no field back and only sets the barcode's
 * IsCanceled flag. Several combo boxes hold enum values or the readable setting as indices, so
 * their item order must follow those values.
 */
using System;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 条码属性：条码、数据源、条码设置、旋转
    /// </summary>
    public partial class FormBarCodePro : Form
    {
        private CsBarcode b;

        public FormBarCodePro(CsBarcode b)
        {
            InitializeComponent();
            this.b = b;
            cbBType.SelectedIndex = (int)b.nBType;
            // A new barcode has no data yet.
            if (b.rtf != null)
                richTextBox1.Rtf = b.rtf;
            dataSourcePage1.ShowData(b);
            // nReadable is stored from 1 and the combo index from 0, so a value of 1 selects item
            // 0, and OK_Click adds the 1 back.
            cbReadable.SelectedIndex = b.nReadable - 1;
            // Each NumericUpDown throws ArgumentOutOfRangeException if the stored value lies
            // outside that control's Minimum and Maximum.
            nudHeight.Value = b.nHeight;
            nudAccuracy.Value = b.nAccuracy;
            nudZoom.Value = b.nZoom;
            cbMirror.SelectedIndex = (int)b.nMirrorType;
            nudRows.Value = b.nRows;
            nudCols.Value = b.nCols;
            nudXScale.Value = b.xScale;
            nudYScale.Value = b.yScale;
            nudEccLevel.Value = b.nEccLevel;
            nudScale.Value = b.nScale;
            // Integer division maps 0, 90, 180 and 270 to items 0–3; an angle such as 45 becomes
            // item 0 and is saved as 0 on OK.
            cbAngle.SelectedIndex = b.RotationAngle / 90;
            cbRotateBase.SelectedIndex = (int)b.RotateBase;
        }

        /// <summary>
        /// 纠错等级：QR码为0-3（L、M、Q、H），PDF417为0-8
        /// </summary>
        private void cbBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudEccLevel.Maximum = cbBType.SelectedIndex == (int)BType.QRCODE ? 3 : 8;
        }

        /// <summary>
        /// The height is written before the angle: the next read of nHeight in DrawElement then
        /// sees the turn and swaps the box.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // IsCanceled is not cleared here, so a flag set earlier stays set.
            b.nBType = (BType)cbBType.SelectedIndex;
            b.rtf = richTextBox1.Rtf;
            dataSourcePage1.SaveData(b);
            b.nReadable = cbReadable.SelectedIndex + 1;
            b.nHeight = (int)nudHeight.Value;
            b.nAccuracy = (int)nudAccuracy.Value;
            b.nZoom = (int)nudZoom.Value;
            b.nMirrorType = (Imagetype)cbMirror.SelectedIndex;
            b.nRows = (int)nudRows.Value;
            b.nCols = (int)nudCols.Value;
            b.xScale = (int)nudXScale.Value;
            b.yScale = (int)nudYScale.Value;
            b.nEccLevel = (int)nudEccLevel.Value;
            b.nScale = (int)nudScale.Value;
            b.RotationAngle = cbAngle.SelectedIndex * 90;
            b.RotateBase = (RotateType)cbRotateBase.SelectedIndex;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            b.IsCanceled = true;
            this.Close();
        }
    }
}
