/*
 * Tracks temporary directories, files and processes in one shared binding list so a window can
 * show them. Add skips a path already listed, ignoring case, and creates a missing directory
 * first. DeleteAll copies the list on a new thread and calls each item's Delete. Each Delete
 * override only removes its entry from the list: directories and files are removed once they are
 * gone from disk, and processes are removed at once. Code here locks the list object around every
 * read or change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using WinToolkit.Prompts;
using WinToolkit.Properties;

namespace WinToolkit
{
    public static class TempManagement
    {
        #region Attributes

        /// <summary>
        /// Created when this class is first used, so the list captures that thread's
        /// SynchronizationContext and raises its change events there.
        /// </summary>
        public static ThreadedBindingList<TempObject> TempList = new ThreadedBindingList<TempObject>();

        #endregion

        private static Action deleteAllAction;

        public static void DeleteAll()
        {
            if (deleteAllAction == null)
                deleteAllAction = new Action(_DeleteAll);

            // Each call starts a new thread, so two DeleteAll runs can overlap, each working on
            // its own copy of the list.
            Thread deleteThread = new Thread(deleteAllAction.Invoke);
            deleteThread.Start();
        }

        public static void Add(TempObject to)
        {
            // Duplicate check ignores case, so "C:\Temp" and "c:\temp" count as one entry. It takes
            // the lock apart from the add, so two threads can still both add the same path.
            lock (TempList)
                if (TempList.Any(t => t.Path.ToUpper() == to.Path.ToUpper()))
                    return;

            // Only directory entries are created on disk here. Files and processes are listed as
            // given.
            if (to is TempDirectory)
                if (!Directory.Exists(to.Path))
                    cMain.CreateDirectory(to.Path);

            try
            {
                lock (TempList)
                    TempList.Add(to);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static void _DeleteAll()
        {
            List<TempObject> items;

            // The copy is taken under the lock because each Delete may remove itself from
            // TempList, which would change a collection that is being enumerated.
            lock (TempList)
                items = TempList.ToList();

            foreach (TempObject tempObject in items)
                tempObject.Delete();
        }
    }

    public abstract class TempObject
    {
        protected string _path;
        protected string _name;

        protected Bitmap _image;

        public TempObject(string tempPath)
        {
            // Trailing backslashes are removed, so "C:\Temp\" and "C:\Temp" give the same Path for
            // the duplicate check in Add.
            _path = tempPath.TrimEnd('\\');
        }

        public virtual void Delete()
        {
        }

        public Bitmap Image
        {
            get
            {
                Bitmap clone;

                // Returns a clone so each caller, such as a bound grid cell, owns its bitmap and
                // can dispose it without touching the shared resource image.
                lock (_image)
                    clone = (Bitmap)_image.Clone();

                return clone;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }


        public string Path
        {
            get
            {
                return _path;
            }
        }
    }

    public sealed class TempDirectory : TempObject
    {
        public TempDirectory(string tempPath)
            : base(tempPath)
        {
            _image = Resources.folder_48;
            _name = new DirectoryInfo(tempPath).Name;
        }

        /// <summary>
        /// The entry leaves the list only if the directory no longer exists. Otherwise it stays,
        /// and nothing on disk is changed.
        /// </summary>
        public override void Delete()
        {
            if (!Directory.Exists(_path))
                lock (TempManagement.TempList)
                    TempManagement.TempList.Remove(this);
        }
    }

    public sealed class TempProcess : TempObject
    {
        public TempProcess(string exePath, string argument)
            : base(exePath)
        {
            _image = Resources.process_icon;
            _name = System.IO.Path.GetFileName(exePath.Replace("::", ""));
            // This overwrites the trimmed executable path, so Path holds the argument and Add's
            // duplicate check compares arguments.
            _path = argument;
        }

        public override void Delete()
        {
            lock (TempManagement.TempList)
                TempManagement.TempList.Remove(this);
        }
    }

    public sealed class TempFile : TempObject
    {
        public TempFile(string tempFile)
            : base(tempFile)
        {
            _image = Resources.File_icon;
            _name = System.IO.Path.GetFileNameWithoutExtension(tempFile);
        }

        public override void Delete()
        {
            // Like TempDirectory, this removes the entry only once the file is gone and never
            // deletes the file.
            if (!File.Exists(_path))
                lock (TempManagement.TempList)
                    TempManagement.TempList.Remove(this);
        }
    }
}
