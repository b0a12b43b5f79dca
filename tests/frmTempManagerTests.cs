/*
 * Opens frmTempManager and checks that its grid shows every TempList entry and that the window
 * sits in the bottom right of the primary screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WinToolkit;
using WinToolkit.Prompts;
using Xunit;

public class frmTempManagerTests
{
    [Fact]
    public void Window_lists_each_item_and_stands_in_the_bottom_right_corner()
    {
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".log");
        TempManagement.Add(new TempFile(file));
        TempManagement.Add(new TempProcess("tool.exe", "/arg " + Guid.NewGuid()));

        using (frmTempManager form = new frmTempManager())
        {
            form.Show();
            Application.DoEvents();
            // Single fails unless exactly one grid sits directly on the form.
            DataGridView grid = form.Controls.OfType<DataGridView>().Single();

            // Column 1 must hold each Name and column 2 each Path, in list order.
            Assert.Equal(
                TempManagement.TempList.Select(t => t.Name + "|" + t.Path),
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value));
            // Column 0 is an unlabeled column 20 pixels wide.
            Assert.Equal("", grid.Columns[0].HeaderText);
            Assert.Equal(20, grid.Columns[0].Width);
            // The working area leaves out the taskbar, so the form lines up with it and not with
            // the full screen bounds.
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right, form.Right);
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Bottom, form.Bottom);
        }
    }
}
