/*
 * Shows a folder picker built on the Windows API Code Pack common dialog and returns the chosen
 * path, or null when the user cancels.
 */
using Microsoft.WindowsAPICodePack.Dialogs;

namespace PTViewer.Class {
    public class ClsWindowsAPICodePack {
        /// <summary>
        /// CommonOpenFileDialogを表示し、選択されたファイル名を返す
        /// </summary>
        /// <param name="title">ダイアログのタイトル</param>
        /// <param name="initialDirectory">ダイアログを開くディレクトリの指定</param>
        /// <returns>選択されたファイル名</returns>
        public static string Show_CommonOpenFileDialog(string title, string initialDirectory) {
            // The using block disposes the dialog on both return paths.
            using(var dialog = new CommonOpenFileDialog(title)) {
                // In folder mode, FileName holds the selected directory rather than a file.
                dialog.IsFolderPicker = true;
                dialog.InitialDirectory = initialDirectory;
                dialog.RestoreDirectory = false;

                if(dialog.ShowDialog() == CommonFileDialogResult.Ok) {
                    return dialog.FileName;
                } else {
                    return null;
                }
            }
        }
    }
}
