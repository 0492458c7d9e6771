using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace DocToolkit
{
    public class DragDropManager
    {
        internal Form OwnerForm;
        internal FileDroppedEventHandler FileDroppedHandler;
        public event FileDroppedEventHandler FileDroppedEvent;
    }
    public class FileDroppedEventArgs : EventArgs
    {
        /// <summary>
        /// Elements are untyped, so consumers must cast each one.
        /// </summary>
        internal Array DroppedFiles;
        public Array FileArray { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
    public class MruFileOpenEventArgs : EventArgs
    {
        internal string RecentFilePath;
        public string FileName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }

    public class OpenFileEventArgs : EventArgs
    {
        /// <summary>
        /// These fields hold the opened path and whether the open succeeded.
        /// </summary>
        internal string OpenedFilePath;
        internal bool IsOpenSuccessful;
        public string FileName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public bool Succeeded { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
