using System;
using System.Windows.Forms;

namespace DocToolkit
{
    /// <summary>
    /// The label file's name and the New, Open, Save and Save As flow. The form reads and writes
    /// the file through the two callbacks.
    /// </summary>
    public class DocManager
    {
        internal const string FileFilter = "Label files (*.xml)|*.xml|All files (*.*)|*.*";
        internal Action<string> ReadFile;
        internal Action<string> WriteFile;
        public string FileName;
        public event EventHandler<OpenFileEventArgs> OpenEvent;

        public DocManager(Action<string> readFile, Action<string> writeFile)
        {
            ReadFile = readFile;
            WriteFile = writeFile;
        }

        public void NewDocument()
        {
            FileName = null;
        }

        /// <summary>
        /// Opens file, or the file the user picks when it is null, and raises OpenEvent.
        /// </summary>
        public bool OpenDocument(string file)
        {
            if (file == null)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = FileFilter;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return false;
                    file = dialog.FileName;
                }
            }
            bool succeeded = true;
            try
            {
                ReadFile(file);
                FileName = file;
            }
            catch (Exception)
            {
                succeeded = false;
            }
            if (OpenEvent != null)
                OpenEvent(this, new OpenFileEventArgs(file, succeeded));
            return succeeded;
        }

        /// <summary>
        /// Saves under the file's name, asking for one when there is none or saveAs is set.
        /// </summary>
        public bool SaveDocument(bool saveAs)
        {
            string file = FileName;
            if (saveAs || file == null)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = FileFilter;
                    dialog.FileName = file;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return false;
                    file = dialog.FileName;
                }
            }
            WriteFile(file);
            FileName = file;
            return true;
        }
    }
}
