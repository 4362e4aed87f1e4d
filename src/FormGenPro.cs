/*
 * Edits the pen, line-end, fill and rotation settings of one shape element in a dialog. The
 * constructor fills every control from the element and shows groups by type: line elements see the
 * line and line-end groups, others see the line, fill and rotation groups. OK_Click writes back
 * the line settings and then only the group shown for that type, while Cancel_Click writes
 * nothing. Colours pass through colorNames, matched by ARGB value, and caps through lineCaps,
 * whose order follows the cap combo items.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 直线、矩形、椭圆属性编辑器
    /// </summary>
    public partial class FormGenPro : Form
    {
        private CsEleBase ele;
        private string[] colorNames = { "Black", "White", "Red", "Green", "Blue", "Yellow", "Orange", "Purple", "Gray", "Brown" };
        private LineCap[] lineCaps = { LineCap.Flat, LineCap.Square, LineCap.Round, LineCap.Triangle, LineCap.NoAnchor,
            LineCap.SquareAnchor, LineCap.RoundAnchor, LineCap.DiamondAnchor, LineCap.ArrowAnchor };

        /// <summary>
        /// The controls are filled from the element; only 确 定 writes them back.
        /// </summary>
        public FormGenPro(CsEleBase e)
        {
            InitializeComponent();
            ele = e;
            penColorBox.Items.AddRange(colorNames);
            fillColorBox.Items.AddRange(colorNames);
            // A colour that is not in the list selects nothing and is kept on 确 定.
            penColorBox.SelectedIndex = IndexOfColor(e.penColor);
            fillColorBox.SelectedIndex = IndexOfColor(e.fillColor);
            penWidthBox.Value = (decimal)e.penWidth;
            // DashStyle values 0–4 line up with the five dash items in order; an index with no
            // item makes SelectedIndex throw.
            dashStyleBox.SelectedIndex = (int)e.dashStyle;

            bool isLine = e is CsEleLine;
            groupBox2.Visible = isLine;
            groupBox3.Visible = !isLine;
            groupBox4.Visible = !isLine;
            // Cap indices are set for every element type; a cap absent from lineCaps gives -1,
            // which selects nothing.
            capStartBox.SelectedIndex = Array.IndexOf(lineCaps, e.LineCapStart);
            capEndBox.SelectedIndex = Array.IndexOf(lineCaps, e.LineCapEnd);
            filledBox.Checked = e.filled;
            alphaBox.Value = e.alpha;
            showBorderBox.Checked = e.showBorder;
            rotationAngleBox.Value = e.RotationAngle;
            rotateBaseBox.SelectedIndex = (int)e.RotateBase;
        }

        /// <summary>
        /// Colours compare by ARGB, so Color.FromArgb(255, 0, 0) matches "Red" at index 2, but
        /// FromArgb(0, 255, 0) matches nothing because the named Green is (0, 128, 0).
        /// </summary>
        private int IndexOfColor(Color c)
        {
            for (int i = 0; i < colorNames.Length; i++)
                if (Color.FromName(colorNames[i]).ToArgb() == c.ToArgb())
                    return i;
            return -1;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (penColorBox.SelectedIndex >= 0)
                ele.penColor = Color.FromName(colorNames[penColorBox.SelectedIndex]);
            ele.penWidth = (float)penWidthBox.Value;
            ele.dashStyle = (DashStyle)dashStyleBox.SelectedIndex;
            // Only the fields of the group shown in the constructor are written, so hidden
            // controls never change the element.
            if (ele is CsEleLine)
            {
                ele.LineCapStart = lineCaps[capStartBox.SelectedIndex];
                ele.LineCapEnd = lineCaps[capEndBox.SelectedIndex];
            }
            else
            {
                ele.filled = filledBox.Checked;
                if (fillColorBox.SelectedIndex >= 0)
                    ele.fillColor = Color.FromName(colorNames[fillColorBox.SelectedIndex]);
                ele.alpha = (int)alphaBox.Value;
                ele.showBorder = showBorderBox.Checked;
                ele.RotationAngle = (int)rotationAngleBox.Value;
                ele.RotateBase = (RotateType)rotateBaseBox.SelectedIndex;
            }
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
