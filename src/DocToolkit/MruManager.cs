/*
 * Keeps up to four recent file paths, newest first, in a multi-string value under a current-user
 * registry key, and mirrors them as items of a submenu. The constructor loads the list and builds
 * the menu. Add and Remove edit the list, then SaveFiles writes the key and rebuilds the menu, so
 * the menu follows the stored list. Clicking an item raises MruOpenEvent with that item's text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DocToolkit
{
    /// <summary>
    /// The Recent files submenu: the last files opened, most recent first, kept in the current
    /// user's registry.
    /// </summary>
    public class MruManager
    {
        internal const int MaxFiles = 4;
        internal const string FilesValueName = "Recent files";
        internal ToolStripMenuItem RecentFilesMenu;
        internal string RegistryPath;
        internal List<string> Files;
        public event EventHandler<MruFileOpenEventArgs> MruOpenEvent;

        public MruManager(ToolStripMenuItem recentFilesMenu, string registryPath)
        {
            RecentFilesMenu = recentFilesMenu;
            RegistryPath = registryPath;
            // A missing key or missing value gives an empty list; the stored MultiString value
            // comes back as a string array.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
                Files = new List<string>(key == null ? new string[0] : (string[])key.GetValue(FilesValueName, new string[0]));
            ShowFiles();
        }

        public void Add(string file)
        {
            // Removing first keeps paths unique: re-adding a listed path moves it to the front. A
            // fifth distinct path pushes the oldest off the end.
            Files.Remove(file);
            Files.Insert(0, file);
            if (Files.Count > MaxFiles)
                Files.RemoveRange(MaxFiles, Files.Count - MaxFiles);
            SaveFiles();
        }

        public void Remove(string file)
        {
            Files.Remove(file);
            SaveFiles();
        }

        private void SaveFiles()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
                key.SetValue(FilesValueName, Files.ToArray(), RegistryValueKind.MultiString);
            ShowFiles();
        }

        private void ShowFiles()
        {
            RecentFilesMenu.DropDownItems.Clear();
            foreach (string file in Files)
                RecentFilesMenu.DropDownItems.Add(file, null, OnRecentFileClick);
            RecentFilesMenu.Enabled = Files.Count > 0;
        }

        private void OnRecentFileClick(object sender, EventArgs e)
        {
            // The item's text is the full path, because ShowFiles adds each path as item text.
            if (MruOpenEvent != null)
                MruOpenEvent(this, new MruFileOpenEventArgs(((ToolStripItem)sender).Text));
        }
    }
}
