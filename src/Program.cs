using System;
using System.Windows.Forms;
using WinToolkit.Prompts;

namespace WinToolkit
{
    static class Program
    {
        /// <summary>
        /// Registers the items named on the command line (-d FOLDER, -f FILE, -p EXE ARGUMENT)
        /// and shows them; the Delete key clears those that are gone.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Created first, so that TempManagement.TempList captures the window's context.
            frmTempManager form = new frmTempManager();

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "-d")
                    TempManagement.Add(new TempDirectory(args[i + 1]));
                else if (args[i] == "-f")
                    TempManagement.Add(new TempFile(args[i + 1]));
                else if (args[i] == "-p" && i + 2 < args.Length)
                {
                    TempManagement.Add(new TempProcess(args[i + 1], args[i + 2]));
                    i++;
                }
            }

            form.KeyPreview = true;
            form.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete)
                    TempManagement.DeleteAll();
            };
            Application.Run(form);
        }
    }
}
