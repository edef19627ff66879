/*
 * Opens the main window as startup does and checks that its icon, menu strip, toolbar and photo
 * tree are shown without any message box.
 */
using System.Windows.Forms;
using Xunit;

namespace PTViewer.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsWithItsMenusToolbarAndTree()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMain();

                Assert.True(form.Visible);
                Assert.NotNull(form.Icon);
                Assert.True(Ui.Get<MenuStrip>(form, "MenuStrip").Visible);
                Assert.True(Ui.Get<ToolStrip>(form, "ToolStrip").Visible);
                Assert.True(Ui.Get<TreeView>(form, "TreePhotoNormal").Visible);
                // Joining every recorded message-box text gives an empty string only when no box
                // appeared.
                Assert.Equal("", string.Join("\n", Ui.Messages));
                form.Close();
            });
        }
    }
}
