using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WinToolkit
{
    public static class cMain
    {
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Gives the window the icon of the program's executable.
        /// </summary>
        public static void FormIcon(Form form)
        {
            form.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
    }
}
