using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 图片属性编辑器
    /// </summary>
    public partial class FormPicturePro : Form
    {
        private CsEleImg pic;
        private Bitmap oldImg;
        private float oldScale;

        /// <summary>
        /// 打开图片 sets the element's picture at once, so the picture and its scale are kept here
        /// for 取 消 to put back.
        /// </summary>
        public FormPicturePro(CsEleImg p)
        {
            InitializeComponent();
            pic = p;
            oldImg = p.img;
            oldScale = p.WHOriginalScale;
            pictureBox1.Image = p.img;
            // The draw order gives keep-scale the first say, then keep-size, then auto-crop; the
            // last radio button checked here wins the same way.
            autoCropButton.Checked = p.Is_AutoCrop;
            keepSizeButton.Checked = p.Is_KeepOriginalSize;
            keepScaleButton.Checked = p.Is_KeepOriginalScale;
            mirrorBox.SelectedIndex = (int)p.nMirrorType;
            showBorderBox.Checked = p.showBorder;
            // Item 0 is no column (SegIndex -1); segName is null when no data source is connected.
            if (p.segName != null)
                segNameBox.Items.AddRange(p.segName);
            segNameBox.SelectedIndex = p.MyDataSub.SegIndex + 1;
            rotationAngleBox.Value = p.RotationAngle;
            rotateBaseBox.SelectedIndex = (int)p.RotateBase;
        }

        private void 打开图片_Click(object sender, EventArgs e)
        {
            pic.Load_IMG();
            if (pic.img != null)
            {
                pictureBox1.Image = pic.img;
                pic.WHOriginalScale = (float)pic.img.Width / pic.img.Height;
            }
        }

        /// <summary>
        /// The element cannot be drawn without a picture, so 确 定 with none loaded cancels it.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            pic.IsCanceled = pic.img == null;
            pic.Is_KeepOriginalSize = keepSizeButton.Checked;
            pic.Is_KeepOriginalScale = keepScaleButton.Checked;
            pic.Is_AutoCrop = autoCropButton.Checked;
            pic.nMirrorType = (Imagetype)mirrorBox.SelectedIndex;
            pic.showBorder = showBorderBox.Checked;
            pic.MyDataSub.SegIndex = segNameBox.SelectedIndex - 1;
            pic.RotationAngle = (int)rotationAngleBox.Value;
            pic.RotateBase = (RotateType)rotateBaseBox.SelectedIndex;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            pic.img = oldImg;
            pic.WHOriginalScale = oldScale;
            pic.IsCanceled = true;
            this.Close();
        }
    }
}
