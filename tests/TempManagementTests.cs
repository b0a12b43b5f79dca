/*
 * Tests TempManagement, a static TempList of files, folders and processes. Add lists an entry by
 * path and gives it a display name. DeleteAll works on its own thread and drops what it can. The
 * list is shared by every test, so each test uses GUID-unique paths or arguments and checks only
 * its own entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinToolkit;
using Xunit;

// TempManagement.TempList is static and may hold a form's context, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TempManagementTests
{
    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens. Only the path string is built here, and
    /// no folder is created.
    /// </summary>
    static string NewPath(string name)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);
    }

    static TempObject Listed(string path)
    {
        // This returns null when the path is unlisted and throws if it is listed twice, so it also
        // guards against duplicates.
        return TempManagement.TempList.SingleOrDefault(t => t.Path == path);
    }

    [Fact]
    public void Add_creates_a_missing_folder_and_lists_it_by_name()
    {
        string folder = NewPath("scratch");

        TempManagement.Add(new TempDirectory(folder));

        Assert.True(Directory.Exists(folder));
        // The Name is the last path segment.
        Assert.Equal("scratch", Listed(folder).Name);
    }

    [Fact]
    public void Add_names_files_without_extension_and_processes_by_exe()
    {
        string file = NewPath("notes.txt");
        string argument = "/quiet " + Guid.NewGuid();

        TempManagement.Add(new TempFile(file));
        // A process is looked up by its argument, so its Path is the argument string, while its
        // Name is the exe file name with its extension.
        TempManagement.Add(new TempProcess("::" + NewPath("tool.exe"), argument));

        Assert.Equal("notes", Listed(file).Name);
        Assert.Equal("tool.exe", Listed(argument).Name);
    }

    [Fact]
    public void Add_trims_a_trailing_backslash_and_skips_a_path_in_other_case()
    {
        string file = NewPath("log.txt");

        // The trailing backslash is trimmed, so this lists the plain path. The uppercase copy then
        // counts as the same path and is skipped.
        TempManagement.Add(new TempFile(file + "\\"));
        TempManagement.Add(new TempFile(file.ToUpper()));

        Assert.Single(TempManagement.TempList, t => t.Path.ToUpper() == file.ToUpper());
        Assert.NotNull(Listed(file));
    }

    [Fact]
    public void DeleteAll_drops_gone_entries_and_processes_and_keeps_existing_ones()
    {
        string kept = NewPath("kept"), gone = NewPath("gone"), file = Path.Combine(kept, "kept.txt");
        string goneFile = NewPath("gone.txt"), argument = "/run " + Guid.NewGuid();
        TempManagement.Add(new TempDirectory(kept));
        TempManagement.Add(new TempDirectory(gone));
        File.WriteAllText(file, "");
        TempManagement.Add(new TempFile(file));
        TempManagement.Add(new TempFile(goneFile));
        TempManagement.Add(new TempProcess("tool.exe", argument));
        // The gone folder is deleted now, and goneFile is never written, so only kept and its file
        // still exist.
        Directory.Delete(gone);

        TempManagement.DeleteAll();

        // DeleteAll runs on its own thread, so wait for it, delivering what it posts to a form's
        // context on this thread.
        DateTime end = DateTime.Now.AddSeconds(10);
        // The loop ends when the process entry leaves the list or after 10 s.
        while (Listed(argument) != null && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        string[] mine = { kept, gone, file, goneFile, argument };
        // Only kept and file remain, in the order they were added.
        Assert.Equal(new[] { kept, file }, TempManagement.TempList.Select(t => t.Path).Where(mine.Contains));
    }

    [Fact]
    public void Add_succeeds_while_DeleteAll_removes_entries()
    {
        // This makes 250 DeleteAll calls racing with Adds. The test passes if no call throws.
        for (int i = 0; i < 5000; i++)
        {
            TempManagement.Add(new TempProcess("tool.exe", "/run " + Guid.NewGuid()));
            if (i % 20 == 0)
                TempManagement.DeleteAll();
        }
    }
}
