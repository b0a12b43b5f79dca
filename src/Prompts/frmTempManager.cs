/*
 * Shows the shared list of temporary items in a read-only grid, in a small topmost window placed
 * at the bottom-right corner of the primary screen. The grid binds directly to
 * TempManagement.TempList, so its rows follow that list's change events.
 */
using System;
using System.Windows.Forms;
using WinToolkit.Properties;

namespace WinToolkit.Prompts
{
    public sealed partial class frmTempManager : Form
    {
        public frmTempManager()
        {
            InitializeComponent();

            cMain.FormIcon(this);

            // The designer sets StartPosition to Manual, so these coordinates are used as given
            // and the window sits flush against the working area, above the taskbar.
            Left = Screen.PrimaryScreen.WorkingArea.Right - Width;
            Top = Screen.PrimaryScreen.WorkingArea.Bottom - Height;
        }

        private void frmTempManager_Load(object sender, EventArgs e)
        {
            dgTemp.DataSource = TempManagement.TempList;

            // Fill mode is turned off first so AutoResizeColumns can size columns to their
            // content. Fill is then applied only to the last column.
            dgTemp.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgTemp.AutoResizeColumns();

            if (dgTemp.Columns.Count > 0)
            {
                dgTemp.Columns[0].HeaderText = "";
                dgTemp.Columns[0].Width      = 20;
                dgTemp.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dgTemp.Columns[dgTemp.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Refresh();
        }

        private void lstTemp_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
