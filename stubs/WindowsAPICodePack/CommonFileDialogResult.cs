// Stand-in for Microsoft.WindowsAPICodePack.dll (Windows API Code Pack), which no package
// registry serves: only the member that PTViewer's Class/ClsWindowsAPICodePack.cs reads.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>
    /// How the user closed a common file dialog.
    /// </summary>
    public enum CommonFileDialogResult
    {
        None,
        Ok,
        Cancel,
    }
}
