/*
 * Lets the user choose a printer from the board's print settings, then prints or previews the
 * board. Each time the form is shown, the printer list is rebuilt and the current printer is
 * preselected. Print and preview both write the chosen printer back first, then set DialogResult
 * to OK.
 */
using System;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 打印向导：选择打印机后打印或预览画板上的标签
    /// </summary>
    public partial class FormPrintWizard : Form
    {
        private CsMainDrawBoard board;

        public FormPrintWizard(CsMainDrawBoard board)
        {
            InitializeComponent();
            this.board = board;
        }

        #region 方法
        private void FormPrintWizard_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, so the list is refreshed only on
            // show.
            if (!this.Visible)
                return;
            PrinterNameCb.Items.Clear();
            foreach (string p in board.MyCsPrint.csprint.Printer)
                PrinterNameCb.Items.Add(p);
            PrinterNameCb.SelectedItem = board.MyCsPrint.csprint.PrinterName;
        }

        private void SetPrinter()
        {
            // With nothing selected, the board keeps its current printer.
            if (PrinterNameCb.SelectedItem != null)
                board.MyCsPrint.csprint.PrinterName = (string)PrinterNameCb.SelectedItem;
        }

        private void PrintBt_Click(object sender, EventArgs e)
        {
            SetPrinter();
            this.DialogResult = DialogResult.OK;
            board.print(true);
        }

        private void ViewBt_Click(object sender, EventArgs e)
        {
            SetPrinter();
            this.DialogResult = DialogResult.OK;
            board.printView();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
