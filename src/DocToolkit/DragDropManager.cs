/*
 * Turns a WinForms form into a drop target for files and passes the dropped file names to
 * subscribers. The constructor enables dropping and hooks DragEnter and DragDrop. DragEnter
 * accepts only file-list data, with a copy effect. DragDrop reads that list and raises
 * FileDroppedEvent with it wrapped in FileDroppedEventArgs. The other two event-argument classes
 * carry a file name, and in one case a success flag, exposed read-only through properties.
 */
using System;
using System.Windows.Forms;

namespace DocToolkit
{
    public delegate void FileDroppedEventHandler(object sender, FileDroppedEventArgs e);

    public class DragDropManager
    {
        internal Form OwnerForm;
        internal FileDroppedEventHandler FileDroppedHandler;
        public event FileDroppedEventHandler FileDroppedEvent;

        /// <summary>
        /// Lets files be dropped on owner and raises FileDroppedEvent with their names.
        /// </summary>
        public DragDropManager(Form owner)
        {
            OwnerForm = owner;
            // Without AllowDrop the form never raises DragEnter or DragDrop, so the handlers
            // hooked below would never run.
            OwnerForm.AllowDrop = true;
            OwnerForm.DragEnter += OnDragEnter;
            OwnerForm.DragDrop += OnDragDrop;
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            // Only a file list gets Copy; any other data shows the no-drop cursor, and no DragDrop
            // follows.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
            // No event is raised when nobody has subscribed or the dropped data held no file list.
            if (files != null && FileDroppedEvent != null)
                FileDroppedEvent(this, new FileDroppedEventArgs(files));
        }
    }
    public class FileDroppedEventArgs : EventArgs
    {
        internal Array DroppedFiles;
        public Array FileArray { get { return DroppedFiles; } }

        public FileDroppedEventArgs(Array files)
        {
            DroppedFiles = files;
        }
    }
    public class MruFileOpenEventArgs : EventArgs
    {
        internal string RecentFilePath;
        public string FileName { get { return RecentFilePath; } }

        public MruFileOpenEventArgs(string fileName)
        {
            RecentFilePath = fileName;
        }
    }

    public class OpenFileEventArgs : EventArgs
    {
        internal string OpenedFilePath;
        internal bool IsOpenSuccessful;
        public string FileName { get { return OpenedFilePath; } }
        public bool Succeeded { get { return IsOpenSuccessful; } }

        public OpenFileEventArgs(string fileName, bool succeeded)
        {
            OpenedFilePath = fileName;
            IsOpenSuccessful = succeeded;
        }
    }
}
