// Stand-in for Microsoft.WindowsAPICodePack.Shell.dll (Windows API Code Pack), which no package
// registry serves: only the members that PTViewer's Class/ClsWindowsAPICodePack.cs calls.
// The caller picks folders only (IsFolderPicker = true); the choice is handed on to
// Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonOpenFileDialog : System.IDisposable
    {
        private readonly string title;

        public CommonOpenFileDialog(string title)
        {
            this.title = title;
        }

        public bool IsFolderPicker { get; set; }

        public string InitialDirectory { get; set; }

        public bool RestoreDirectory { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = title;
                dialog.SelectedPath = InitialDirectory ?? "";
                if (dialog.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                FileName = dialog.SelectedPath;
            }
            return CommonFileDialogResult.Ok;
        }

        /// <summary>The dialog shown is disposed in ShowDialog; nothing is held here.</summary>
        public void Dispose() { }
    }
}
