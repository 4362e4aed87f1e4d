/*
 * Copies an element's data-source settings into the page's controls and back. ShowData reads a
 * CsEleBase into five part combo boxes, the segment-name list and three serial-segment rows.
 * SaveData writes the same controls back into the element. Both methods build their control arrays
 * in the same order, so row i on the page always maps to DataSeg1, DataSeg2 or DataSeg3 in both
 * directions. A value saved and shown again lands in the same control.
 */
using System;
using System.Windows.Forms;

namespace TelmeNex.UCtrl
{
    /// <summary>
    /// 数据源页：文本与条码的组成顺序、数据字段和序列号规则
    /// </summary>
    public partial class DataSourcePage : UserControl
    {
        public DataSourcePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An element with no parts yet (its first entry null) shows its typed text alone, so the
        /// page starts it at 常规.
        /// </summary>
        public void ShowData(CsEleBase e)
        {
            ComboBox[] items = { cbItem1, cbItem2, cbItem3, cbItem4, cbItem5 };
            for (int i = 0; i < 5; i++)
                items[i].SelectedItem = e.MyDataSub.lbItems[i] ?? "";
            if (e.MyDataSub.lbItems[0] == null)
                cbItem1.SelectedItem = "常规";

            // With no segment names the box is disabled, and SaveData then leaves SegIndex as it
            // was.
            if (e.segName != null)
            {
                cbSegName.Items.AddRange(e.segName);
                // Setting SelectedIndex at or past Count throws, so a stored index beyond the list
                // leaves the box unselected instead.
                if (e.MyDataSub.SegIndex < cbSegName.Items.Count)
                    cbSegName.SelectedIndex = e.MyDataSub.SegIndex;
            }
            else
                cbSegName.Enabled = false;

            // NumericUpDown.Value throws ArgumentOutOfRangeException for a NumofSeg outside the
            // control's Minimum..Maximum.
            nudNumofSeg.Value = e.MySerialData.NumofSeg;
            SerialDataS[] segs = { e.MySerialData.DataSeg1, e.MySerialData.DataSeg2, e.MySerialData.DataSeg3 };
            ComboBox[] types = { cbType1, cbType2, cbType3 };
            ComboBox[] ranges = { cbRange1, cbRange2, cbRange3 };
            TextBox[] starts = { txtStart1, txtStart2, txtStart3 };
            TextBox[] incres = { txtIncre1, txtIncre2, txtIncre3 };
            TextBox[] ends = { txtEnd1, txtEnd2, txtEnd3 };
            for (int i = 0; i < 3; i++)
            {
                // DataType is stored one-based and the combo is zero-based: DataType 1 selects the
                // first entry, and 0 gives -1, no selection. SaveData adds the 1 back.
                types[i].SelectedIndex = segs[i].DataType - 1;
                // DataRange is stored as the combo index itself, with no offset.
                ranges[i].SelectedIndex = segs[i].DataRange;
                starts[i].Text = segs[i].DataStart;
                incres[i].Text = segs[i].DataIncre;
                ends[i].Text = segs[i].DataEnd;
            }
        }

        /// <summary>
        /// Unused parts are written as "", since a null entry ends the parsing in DrawUnselected.
        /// </summary>
        public void SaveData(CsEleBase e)
        {
            ComboBox[] items = { cbItem1, cbItem2, cbItem3, cbItem4, cbItem5 };
            for (int i = 0; i < 5; i++)
                e.MyDataSub.lbItems[i] = items[i].Text;
            if (e.segName != null)
                e.MyDataSub.SegIndex = cbSegName.SelectedIndex;

            e.MySerialData.NumofSeg = (int)nudNumofSeg.Value;
            ComboBox[] types = { cbType1, cbType2, cbType3 };
            ComboBox[] ranges = { cbRange1, cbRange2, cbRange3 };
            TextBox[] starts = { txtStart1, txtStart2, txtStart3 };
            TextBox[] incres = { txtIncre1, txtIncre2, txtIncre3 };
            TextBox[] ends = { txtEnd1, txtEnd2, txtEnd3 };
            // The three segments start as default values. Every field is then overwritten from the
            // controls, and the segments are stored back whole.
            SerialDataS[] segs = new SerialDataS[3];
            for (int i = 0; i < 3; i++)
            {
                segs[i].DataType = types[i].SelectedIndex + 1;
                segs[i].DataRange = ranges[i].SelectedIndex;
                segs[i].DataStart = starts[i].Text;
                segs[i].DataIncre = incres[i].Text;
                segs[i].DataEnd = ends[i].Text;
            }
            e.MySerialData.DataSeg1 = segs[0];
            e.MySerialData.DataSeg2 = segs[1];
            e.MySerialData.DataSeg3 = segs[2];
        }
    }
}
