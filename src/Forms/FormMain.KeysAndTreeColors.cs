/*
 * Sets up the main window's display options, tree highlighting and shortcut keys from stored
 * settings and key input. It checks three display menu items based on stored integer settings. It
 * clears custom colors from the node that is losing selection in four photo trees. It maps
 * Ctrl+NumPad1 to Ctrl+NumPad6 to the display-mode click handlers, and it disposes the designer
 * components. A shortcut calls its handler only when the matching toolbar button is enabled, so a
 * disabled mode can't be reached by keyboard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Class;
namespace PTViewer.Forms
{
    public partial class FormMain : Form
    {
        void Read_Toolbar_Check()
        {
            try
            {
                int toolBarVisible = PTViewer.Class.ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.TOOL_BAR_VISIBLE, 1, true);
                int statusBarVisible = PTViewer.Class.ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.STATUS_BAR_VISIBLE, 1, true);
                int bigToolBar = PTViewer.Class.ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.BIG_TOOL_BAR, 1, true);
                // An item is checked only when its stored value is exactly 1; any other number
                // unchecks it.
                MenuDispToolBarVisible.Checked = toolBarVisible == 1;
                MenuDispStatusBarVisible.Checked = statusBarVisible == 1;
                MenuDispBigToolBarVisible.Checked = bigToolBar == 1;
            }
            catch
            {
                // If any read throws, all three items end up checked, overwriting any that were
                // already set from earlier reads.
                MenuDispToolBarVisible.Checked = true;
                MenuDispStatusBarVisible.Checked = true;
                MenuDispBigToolBarVisible.Checked = true;
            }
        }

        /// <summary>
        /// Runs before the selection moves, so SelectedNode is still the old node. Setting
        /// Color.Empty makes it fall back to the tree's own colors. The three handlers below do the
        /// same for their trees, and nothing happens when no node is selected.
        /// </summary>
        void TreePhotoNormal_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (TreePhotoNormal.SelectedNode != null)
            {
                TreePhotoNormal.SelectedNode.BackColor = Color.Empty;
                TreePhotoNormal.SelectedNode.ForeColor = Color.Empty;
            }
        }

        void TreePhotoLocation_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (TreePhotoLocation.SelectedNode != null)
            {
                TreePhotoLocation.SelectedNode.BackColor = Color.Empty;
                TreePhotoLocation.SelectedNode.ForeColor = Color.Empty;
            }
        }

        void TreePhotoRepresentative_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (TreePhotoRepresentative.SelectedNode != null)
            {
                TreePhotoRepresentative.SelectedNode.BackColor = Color.Empty;
                TreePhotoRepresentative.SelectedNode.ForeColor = Color.Empty;
            }
        }

        void TreePhotoEizen_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (TreePhotoEizen.SelectedNode != null)
            {
                TreePhotoEizen.SelectedNode.BackColor = Color.Empty;
                TreePhotoEizen.SelectedNode.ForeColor = Color.Empty;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is WM_KEYDOWN, so shortcuts fire on key-down only; other messages pass
            // straight to base.
            if (msg.Msg == 0x100)
            {
                var key = keyData;
                // The chain maps NumPad1 to Four, 2 to Large, 3 to Medium, 4 to List, 5 to Card
                // and 6 to FileList. For example, Ctrl+NumPad3 fails the first two tests, so
                // DispModeMedium_Click runs if ToolDispMedium is enabled. Modifiers must match
                // exactly, so Ctrl+Shift+NumPad3 does nothing here.
                if (key != (Keys.NumPad1 | Keys.Control))
                {
                    if (key != (Keys.NumPad2 | Keys.Control))
                    {
                        if (key != (Keys.NumPad3 | Keys.Control))
                        {
                            if (key != (Keys.NumPad4 | Keys.Control))
                            {
                                if (key != (Keys.NumPad5 | Keys.Control))
                                {
                                    if (key == (Keys.NumPad6 | Keys.Control))
                                    {
                                        if (ToolDispFileList.Enabled)
                                        {
                                            DispModeFile_Click(this, new EventArgs());
                                        }
                                    }
                                }
                                else if (ToolDispCard.Enabled)
                                {
                                    DispModeCard_Click(this, new EventArgs());
                                }
                            }
                            else if (ToolDispList.Enabled)
                            {
                                DispModeList_Click(this, new EventArgs());
                            }
                        }
                        else if (ToolDispMedium.Enabled)
                        {
                            DispModeMedium_Click(this, new EventArgs());
                        }
                    }
                    else if (ToolDispLarge.Enabled)
                    {
                        DispModeLarge_Click(this, new EventArgs());
                    }
                }
                else if (ToolDispFour.Enabled)
                {
                    DispModeFour_Click(this, new EventArgs());
                }
            }
            // The key is never reported as handled here; base processing still runs after a mode
            // switch.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created none, so it is checked before
            // disposal.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
