/*
 * Lets the user build an ordered list of item titles drawn from the catalogue row
 * Constants.DISP_ITEM_PROP[Title], and stores that order in the registry as catalogue indexes in
 * text form. The mode passed to the constructor sets the registry value name, the window text and
 * whether the CSV panel is shown. Load fills the right list with the whole catalogue and the left
 * list with the saved order. The buttons then edit the left list, and the selection handlers
 * enable or disable them. OK turns each left-hand title back into its index, writes the registry
 * and, in CSV mode only, writes one CSV row per photo record through CreateCSV.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PTViewer.Class;
using PTViewer.Data.Photo;
using PTViewer.Util;

namespace PTViewer.Forms
{
    public partial class FormSelectDisplayItems : Form
    {
        /// <summary>
        /// Name of the registry value under Constants.REG_OPT that holds the order; it stays ""
        /// when the mode matches none of the three cases.
        /// </summary>
        private String RegistryOptionName = "";
        /// <summary>
        /// Set only in CSV mode; it forms the default file name "&lt;name&gt;(写真情報).csv".
        /// </summary>
        private String ConstructionName = null;
        private Constants.EDIT_DISP_ITEM Mode;
        /// <summary>
        /// Records written as CSV rows; CSV mode reads its Count in the constructor, so that mode
        /// needs a non-null list.
        /// </summary>
        private List<PictureInfomationDao> strPics = null;
        /// <summary>
        /// Folder of the CSV target; CreateCSV checks that it exists and stores it in the registry
        /// after a successful write.
        /// </summary>
        private string SaveDir = "";

        /// <summary>
        /// The name and pData arguments are used only in CSV mode.
        /// </summary>
        public FormSelectDisplayItems(Constants.EDIT_DISP_ITEM mode, String name = "", List<PictureInfomationDao> pData = null)
        {
            InitializeComponent();
            Mode = mode;
            strPics = pData;
            switch (Mode)
            {
                case Constants.EDIT_DISP_ITEM.CARD:
                    Text = "カード表示項目の選択";
                    RegistryOptionName = Constants.REG_OPT_DISP_CARD;
                    PnlOutputPhotoInfo.Visible = false;
                    // With the 83-pixel panel hidden, the form is 80 pixels shorter.
                    Height = Height - 80;

                    break;
                case Constants.EDIT_DISP_ITEM.LIST:
                    Text = "一覧表示項目の選択";
                    RegistryOptionName = Constants.REG_OPT_DISP_LIST;
                    PnlOutputPhotoInfo.Visible = false;
                    Height = Height - 80;

                    break;
                case Constants.EDIT_DISP_ITEM.CSV:
                    Text = "写真情報のCSV出力";
                    RegistryOptionName = Constants.REG_OPT_OUTPUT_LIST;
                    PnlOutputPhotoInfo.Visible = true;
                    // A null pData throws here.
                    LblNumberOfPhoto.Text = String.Format("出力写真件数:{0}件", strPics.Count);
                    BtnOk.Text = "出力(&O)";
                    this.ConstructionName = name;
                    String SaveFileName = ConstructionName + "(写真情報).csv";
                    // Reads the folder remembered from the last successful export.
                    // Directory.Exists is false for null, so a missing value also falls back to
                    // the Personal folder.
                    SaveDir = (string)ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.PHOTOINFO_FILE_PATH);
                    if (Directory.Exists(SaveDir) == false)
                    {
                        SaveDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    // Example: SaveDir "C:\Docs" and name "A" give "C:\Docs\A(写真情報).csv".
                    TxtOutputPath.Text = SaveDir + "\\" + SaveFileName;
                    break;
            }
            // Both columns take their width from LvItems: 158 - 25 = 133 pixels.
            LvOutputItem.Columns[0].Width = LvItems.Width - 25;
            LvItems.Columns[0].Width = LvItems.Width - 25;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormSelectDisplayItems_Load(object sender, EventArgs e)
        {

            foreach (string str in Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title])
            {

                LvItems.Items.Add(str);
            }
            // This indexing expects the catalogue to have at least one title.
            LvItems.Items[0].Selected = true;

            // The saved value is an array of index strings; for example, {"3","0"} lists catalogue
            // title 3 and then title 0.
            String[] regArray = (String[])ClsRegistry.ReadRegistry(Constants.REG_OPT, RegistryOptionName);
            try
            {

                if (regArray != null)
                {
                    foreach (String str in regArray)
                    {
                        // A non-numeric or out-of-range entry throws and is handled by the catch
                        // below.
                        LvOutputItem.Items.Add(Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title][int.Parse(str)]);

                    }
                }
            }
            catch
            {
                // Items added before the failure are dropped, as the whole list follows.
                LvOutputItem.Items.Clear();
                // Setting null makes the finally block load the full catalogue in its default
                // order.
                regArray = null;
            }
            finally
            {
                // Reached when nothing was saved or when parsing failed; a saved array of length
                // zero is not null, so it adds nothing.
                if (regArray == null)
                {
                    foreach (string str in Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title])
                    {
                        LvOutputItem.Items.Add(str);
                    }
                }
            }
            LvOutputItem.Items[0].Selected = true;


        }

        /// <summary>
        /// Moves the item by swapping texts, not item objects, and acts only on the first selected
        /// item. It relies on BtnUp being disabled at index 0, where selIdx - 1 would be -1.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            if (LvOutputItem.SelectedItems.Count > 0)
            {
                int selIdx = LvOutputItem.SelectedItems[0].Index;

                //選択しているListViewItemのTextと上にあるTextを入れ替える
                String textTmp = LvOutputItem.Items[selIdx].Text;
                LvOutputItem.Items[selIdx].Text = LvOutputItem.Items[selIdx - 1].Text;
                LvOutputItem.Items[selIdx - 1].Text = textTmp;
                //選択しているListViewItemの選択解除し、上にあるListViewItemを選択する
                LvOutputItem.Items[selIdx].Selected = false;
                // The selection change raises LvOutputItem_SelectedIndexChanged, which recomputes
                // Up and Down for the new position.
                LvOutputItem.Items[selIdx - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirror of BtnUp_Click; it relies on BtnDown being disabled on the last item.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            if (LvOutputItem.SelectedItems.Count > 0)
            {
                //選択しているListViewItemを取得
                int selIdx = LvOutputItem.SelectedItems[0].Index;

                //選択しているListViewItemのTextと下にあるTextを入れ替える
                String textTmp = LvOutputItem.Items[selIdx].Text;
                LvOutputItem.Items[selIdx].Text = LvOutputItem.Items[selIdx + 1].Text;
                LvOutputItem.Items[selIdx + 1].Text = textTmp;
                //選択しているListViewItemの選択解除し、下にあるListViewItemを選択する
                LvOutputItem.Items[selIdx].Selected = false;
                LvOutputItem.Items[selIdx + 1].Selected = true;
            }
        }

        /// <summary>
        /// Enter clears every item's colours, then Leave paints only the selected ones, so no stale
        /// highlight is left behind. Button states follow the selection. None selected: Delete,
        /// Insert, Up and Down off. Several selected: only Delete stays on. One selected: Up and
        /// Down depend on its position. Example: with 5 items and index 4 selected, Up is on and
        /// Down is off.
        /// </summary>
        private void LvOutputItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            Keep_SelectItem_Enter(LvOutputItem);
            Keep_SelectItem_Leave(LvOutputItem);
            if (LvOutputItem.SelectedIndices.Count == 0)
            {
                BtnDelete.Enabled = false;
                BtnInsert.Enabled = false;
                BtnUp.Enabled = false;
                BtnDown.Enabled = false;
                return;
            }
            else if (LvOutputItem.SelectedIndices.Count > 1)
            {
                BtnUp.Enabled = false;
                BtnDown.Enabled = false;
                BtnInsert.Enabled = false;
            }
            else
            {
                int i = LvOutputItem.SelectedIndices[0];
                BtnUp.Enabled = (i == 0) ? false : true;
                BtnDown.Enabled = (i == LvOutputItem.Items.Count - 1) ? false : true;
                BtnInsert.Enabled = true;
                LvOutputItem.EnsureVisible(i);
            }

            // Turns back on the buttons that Clear or Delete switched off when the list was
            // emptied.
            BtnClear.Enabled = true;
            BtnDelete.Enabled = true;
            BtnOk.Enabled = true;
        }

        /// <summary>
        /// Add needs a catalogue selection; Insert also needs exactly one output item to use as its
        /// anchor.
        /// </summary>
        private void LvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LvItems.SelectedIndices.Count == 0)
            {
                BtnAdd.Enabled = false;
                BtnInsert.Enabled = false;
                return;
            }
            BtnAdd.Enabled = true;

            if (LvOutputItem.SelectedIndices.Count == 1)
            {
                BtnInsert.Enabled = true;
            }
            else
            {
                BtnInsert.Enabled = false;
            }

        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Choosing No leaves the list unchanged.
            if (Common.MessageBoxShow("出力項目を全て削除します。\nよろしいですか？", MessageBoxIcon.Asterisk, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                LvOutputItem.Items.Clear();
                BtnClear.Enabled = false;
                BtnDelete.Enabled = false;
                BtnUp.Enabled = false;
                BtnDown.Enabled = false;
                // OK is disabled, so an empty order cannot be confirmed from this state.
                BtnOk.Enabled = false;
                BtnInsert.Enabled = false;
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void LvItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Add();
            }
        }

        private void LvOutputItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Delete();
            }
        }

        /// <summary>
        /// Appends each selected catalogue title that is not already present. A title already in
        /// the list is selected rather than added again, so the list holds no duplicates. Both
        /// sides compare ListViewItem.ToString, which embeds the text, so equal texts match.
        /// </summary>
        private void Add()
        {
            // Clearing the selection first leaves exactly the added or matched items selected
            // afterwards.
            LvOutputItem.SelectedItems.Clear();
            bool EqualFlag = false;
            for (int i = 0; i < LvItems.SelectedItems.Count; i++)
            {
                for (int j = 0; j < LvOutputItem.Items.Count; j++)
                {
                    if (LvOutputItem.Items[j].ToString() == LvItems.SelectedItems[i].ToString())
                    {
                        LvOutputItem.Items[j].Selected = true;
                        EqualFlag = true;
                        break;
                    }
                }

                if (EqualFlag == false)
                {
                    LvOutputItem.Items.Add(LvItems.SelectedItems[i].Text).Selected = true;
                }
                // Reset for each catalogue item, so one match does not suppress later additions.
                EqualFlag = false;
            }
        }

        /// <summary>
        /// Removes only the first selected item, then selects the item now at that index or else
        /// the last one. Example: with 3 items, deleting index 2 selects index 1.
        /// </summary>
        private void Delete()
        {

            if (LvOutputItem.SelectedItems.Count > 0)
            {
                int selIdx = LvOutputItem.SelectedItems[0].Index;
                LvOutputItem.Items.RemoveAt(selIdx);
                if (LvOutputItem.Items.Count > 0)
                {
                    if (selIdx < LvOutputItem.Items.Count)
                    {
                        LvOutputItem.Items[selIdx].Selected = true;
                    }
                    else
                    {
                        LvOutputItem.Items[LvOutputItem.Items.Count - 1].Selected = true;
                    }
                }
                else
                {
                    // The list is empty, so no remaining action except Add applies.
                    BtnDelete.Enabled = false;
                    BtnClear.Enabled = false;
                    BtnOk.Enabled = false;
                    BtnInsert.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Inserts the new titles before the anchor item. loopIndex grows after each insert, so
        /// several titles keep their catalogue order. Example: with anchor 2, inserting A and B
        /// puts A at 2 and B at 3, and the old anchor moves to 4. Titles already present are
        /// selected instead.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (LvOutputItem.SelectedItems.Count > 0)
            {
                int loopIndex = LvOutputItem.SelectedItems[0].Index;
                // The anchor index is read before the selection is cleared.
                LvOutputItem.SelectedItems.Clear();
                bool EqualFlag = false;
                for (int i = 0; i < LvItems.SelectedItems.Count; i++)
                {
                    for (int j = 0; j < LvOutputItem.Items.Count; j++)
                    {
                        if (LvOutputItem.Items[j].ToString() == LvItems.SelectedItems[i].ToString())
                        {
                            LvOutputItem.Items[j].Selected = true;
                            EqualFlag = true;
                            break;
                        }
                    }

                    if (EqualFlag == false)
                    {
                        LvOutputItem.Items.Insert(loopIndex, LvItems.SelectedItems[i].Text).Selected = true;
                        loopIndex++;
                    }
                    EqualFlag = false;
                }
            }
        }

        /// <summary>
        /// Writes the registry before any CSV work, so the order is kept even if the export fails
        /// or an overwrite is refused.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            bool bResult = true;
            String[] regArray = null;

            // Array.Resize on a null reference creates a new array of the given length.
            Array.Resize(ref regArray, LvOutputItem.Items.Count);
            for (int i = 0; i < LvOutputItem.Items.Count; i++)
            {
                // Each title becomes its catalogue index as a string, the same form Load parses.
                regArray[i] = Array.IndexOf(Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title], LvOutputItem.Items[i].Text).ToString();
            }
            //Registry格納
            ClsRegistry.WriteRegistry(Constants.REG_OPT, RegistryOptionName, regArray);


            if (Mode == Constants.EDIT_DISP_ITEM.CSV)
            {
                if (File.Exists(TxtOutputPath.Text))
                {
                    if (Common.MessageBoxShow("下記ファイルは既に存在します。上書きしてもよろしいですか？\n\n" + TxtOutputPath.Text, MessageBoxIcon.Exclamation, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        bResult = CreateCSV(regArray);
                    }
                    else
                    {
                        // Refusing the overwrite leaves the dialog open with no file written.
                        return;
                    }
                }
                else
                {
                    bResult = CreateCSV(regArray);
                }
            }
            // In CARD and LIST modes bResult stays true, so the dialog always closes with OK.
            if (bResult == true)
            {
                DialogResult = DialogResult.OK;
                Close();
            }


        }

        /// <summary>
        /// Opens the save dialog in the folder of the current path, or in Personal if that folder
        /// is missing.
        /// </summary>
        private void BtnSelectOutPutFolder_Click(object sender, EventArgs e)
        {
            SaveDir = Path.GetDirectoryName(TxtOutputPath.Text);


            if (Directory.Exists(SaveDir) == false)
            {
                SaveDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            String FileName = ConstructionName + "(写真情報).csv";
            try
            {
                // If reading the name from the text box throws, the catch falls back to the
                // construction-based name.
                FileName = Path.GetFileName(TxtOutputPath.Text);
            }
            catch
            {
                FileName = ConstructionName + "(写真情報).csv";
            }
            String Tmp = Common.SaveFileDialogShow_CSV(FileName, "CSVファイルの出力先", SaveDir, false);
            // A null or empty result, as from a cancelled dialog, leaves the path unchanged.
            if (string.IsNullOrEmpty(Tmp) == false)
            {
                try
                {
                    SaveDir = Path.GetDirectoryName(Tmp);
                    TxtOutputPath.Text = Tmp;
                }
                catch (Exception ex)
                {
                    Common.MessageBoxShow("パスを指定できません。\n\n" + ex.Message, MessageBoxIcon.None, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Builds the whole file as one string. The first line is the chosen titles joined by
        /// commas. Each photo then gets one line of values read with XmlClass.GetProperty, using
        /// the PropertyName row at the same index. Lines end in CRLF. Example: regArray {"1","5"}
        /// gives the header "T1,T5\r\n", where T1 and T5 are the titles at indexes 1 and 5.
        /// </summary>
        private bool CreateCSV(String[] regArray)
        {
            bool Res = true;
            //-----------CSV作成----------
            try
            {
                String Title = "";
                String TitleText = "";
                object propertyValue;
                foreach (String str in regArray)
                {
                    Title = Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title][int.Parse(str)];
                    if (TitleText.Length != 0)
                    {
                        TitleText += ",";
                    }
                    TitleText += Title;
                }
                TitleText += "\r\n";

                propertyValue = null;

                foreach (PictureInfomationDao pData in strPics)
                {
                    Title = "";
                    foreach (String str in regArray)
                    {
                        if (Title.Length != 0)
                        {
                            Title += ",";
                        }
                        propertyValue = XmlClass.GetProperty(pData, Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.PropertyName][int.Parse(str)]);
                        //備考はダブルクオーテーションで囲む必要がある
                        if (int.Parse(str) != Constants.DISP_ITEM_PROP_COMMENT)
                        {
                            // Other values are appended as converted, with no quoting.
                            Title += XmlClass.ConvertObjToStr(propertyValue);
                        }
                        else
                        {                            
                            Title += Common.EncloseDoubleQuotesIfNeed(XmlClass.ConvertObjToStr(propertyValue) ?? "");
                        }
                    }
                    TitleText += Title + "\r\n";
                }

                // Checks SaveDir, which the constructor and the folder button keep in step with
                // the text box. The folder is remembered only when FileUtil.SaveCsv reports
                // success.
                if (Directory.Exists(SaveDir))
                {
                    if (FileUtil.SaveCsv(TxtOutputPath.Text, TitleText))
                    {
                        ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.PHOTOINFO_FILE_PATH, SaveDir);
                    }
                    else
                    {
                        Res = false;
                    }
                }
                else
                {
                    Common.MessageBoxShow("ディレクトリが存在しません。再度出力先を指定してください。", MessageBoxIcon.None, MessageBoxButtons.OK);
                    Res = false;
                }

            }
            catch (Exception ExMessage)
            {
                // Any exception, including a failed int.Parse or property read, returns false, so
                // BtnOk_Click keeps the dialog open.
                Common.MessageBoxShow("CSVファイルの作成に失敗しました。\n\n" + ExMessage.Message, MessageBoxIcon.None, MessageBoxButtons.OK);
                Res = false;
            }
            return Res;
        }

        /// <summary>
        /// Paints selected items with the highlight colours, so the selection stays visible after
        /// the list loses focus.
        /// </summary>
        private void Keep_SelectItem_Leave(ListView lv)
        {
            for (int count = 0; count < lv.SelectedItems.Count; count++)
            {
                lv.SelectedItems[count].BackColor = SystemColors.Highlight;
                lv.SelectedItems[count].ForeColor = SystemColors.HighlightText;
            }
        }

        /// <summary>
        /// Resets every item to the plain window colours, which clears colours painted by
        /// Keep_SelectItem_Leave.
        /// </summary>
        private void Keep_SelectItem_Enter(ListView lv)
        {
            for (int count = 0; count < lv.Items.Count; count++)
            {
                lv.Items[count].BackColor = SystemColors.Window;
                lv.Items[count].ForeColor = SystemColors.WindowText;
            }
        }

        private void LvOutputItem_Enter(object sender, EventArgs e)
        {
            Keep_SelectItem_Enter(LvOutputItem);
        }

        private void LvOutputItem_Leave(object sender, EventArgs e)
        {
            Keep_SelectItem_Leave(LvOutputItem);
        }

        private void LvItems_Enter(object sender, EventArgs e)
        {
            Keep_SelectItem_Enter(LvItems);
        }

        private void LvItems_Leave(object sender, EventArgs e)
        {
            Keep_SelectItem_Leave(LvItems);
        }
    }
}
