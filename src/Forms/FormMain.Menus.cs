/*
 * Handles the main form's menu and context-menu commands: refreshing one list row's comment,
 * reopening the display-item chooser, building and running a slideshow, switching display modes,
 * resetting read flags, and passing CSV, copy and rotate requests on to other methods. OpenType
 * picks between two data sources. The FILE type uses Photodata_xml, the hierarchy trees and the
 * pages of TabPhotoList, chosen by ClassSelectedIndex. Any other type uses EizenData,
 * TreePhotoEizen and PnlMainTopRight_Eizen. SelectDispMode decides which control sits at
 * Controls[0]: a flow panel in thumbnail and card modes, a Custom_Grid in list mode, and a
 * Custom_ListView in file mode. The casts below depend on that pairing.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using PTViewer.Class;
using PTViewer.Custom;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using PTViewer.Util;

namespace PTViewer.Forms
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Writes one photo's current comment into its row of the list grid, and only when a
		/// FILE-type document is open. If the registry has a display list, the comment's position
		/// in that list becomes the column index, and a missing entry means comments are not
		/// listed, so nothing is written. If the registry returns null, the comment constant itself
		/// is used as the index. The cell written is index + 1 because column 0 holds the serial
		/// number. For example, if the comment item is second in the list, index 1 maps to cell 2.
		/// </summary>
		private void UpdateListItem_Comment(string serialNum)
		{
			// ファイルが開いていてデータタイプが通常であれば
			if (!string.IsNullOrEmpty(FilePath) && OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				// レジストリから表示項目を取得
				var dispItems = (string[])ClsRegistry.ReadRegistry
							(
								Constants.REG_OPT,
								Constants.REG_OPT_DISP_LIST
							);
				
				// コメントの項目を取得
				var commentIndex = Constants.DISP_ITEM_PROP_COMMENT;

				// 取得できていれば
				if (dispItems != null)
				{
					// コメントの項目から項目格納配列インデックスを取得
					commentIndex = Array.IndexOf<string>(
											dispItems,
											Constants.DISP_ITEM_PROP_COMMENT.ToString()
										);
					
					// インデックス取得できていなければ処理抜け(=コメントをリストに表示しない設定)
					if (commentIndex < 0) return;
				}

				// 更新する写真管理NOが取得できていれば
				if (serialNum != null)
				{
					// First throws when no row on the current tab has this serial number, and
					// Single throws when the photo data holds zero or several entries with it. The
					// catch discards these errors, so the row is simply left as it was.
					try
					{
						// 更新する写真管理NOの項目
						DataGridViewRow serialNumItem = 
							( TabPhotoList.TabPages[ClassSelectedIndex].Controls[0] as Custom_Grid )
								.Rows.Cast<DataGridViewRow>()
								.First((DataGridViewRow i) => i.Cells[0].Value.Equals(serialNum));
						
						// 更新するコメント
						PictureInfomationDao targetPictureInfomationObj = 
							Photodata_xml.PictureInfomation.Single((PictureInfomationDao i) => i.PhotoFileInformation.SerialNumber == serialNum);

						// コメント更新
						serialNumItem.Cells[commentIndex + 1].Value = targetPictureInfomationObj.Comment;
					}
					catch
					{
						// NOP
					}
				}
			}
		}

		/// <summary>
		/// メニューから表示項目変更・写真カード表示変更を行う
		/// </summary>
		private void ShowDisplayItems(Constants.EDIT_DISP_ITEM mode)
		{
			// The dialog receives a list built from the current photo entries. Any mode other than
			// LIST or CARD reaches the switch below and does nothing after the dialog closes. CSV,
			// passed in from MenuFileOutPicInfoCsv_Click, is one such mode.
			using (var subForm = new FormSelectDisplayItems(mode, ConstructionName, Photodata_xml.PictureInfomation.ToList<PictureInfomationDao>()))
			{
				// A cancelled dialog or no open file ends the method here, and no view is redrawn.
				var dialogResult = subForm.ShowDialog();

				// OKでない場合
				if (dialogResult != DialogResult.OK
					|| string.IsNullOrEmpty(FilePath)
				) return;

				// モードで処理を切り分け
				var tempDispProps = new string[] {};
				// LIST redraws the grid only while list mode is showing. CARD reads the new card
				// property paths, pushes them to the flow panel on every tab page, and refreshes
				// only the selected tab. That is why the property paths must be set on all pages
				// before the refresh call.
				switch (mode)
				{
					// リスト表示順を変更するボタンが押下された場合
					case Constants.EDIT_DISP_ITEM.LIST:
						///現在の表示モードがリストで通常であればリスト再描画
						if (SelectDispMode == Constants.PANEL_DISPLAY_MODE.list
							&& OpenType == Constants.OPEN_DATA_TYPE.FILE
						) Display_Grid();
						break;

					// 写真表示プロパティ順を変更するボタンが押下された場合
					case Constants.EDIT_DISP_ITEM.CARD:
						///現在の表示モードがカードで通常であればカード再描画
						if (SelectDispMode == Constants.PANEL_DISPLAY_MODE.card
							&& OpenType == Constants.OPEN_DATA_TYPE.FILE
						) {
							// 写真カード表示プロパティ取得
							tempDispProps = GetDispCardPropPath();
							
							// カード表示タブページ分ループ。変更された写真カード表示プロパティをセット
							foreach (TabPage tp in TabPhotoList.TabPages)
							{
								(tp.Controls[0] as UC_ScrollFlowLayoutPanel).DispCardPropPath = tempDispProps;
							}

							// リスト再描画
							(TabPhotoList.TabPages[ClassSelectedIndex].Controls[0] as UC_ScrollFlowLayoutPanel).UpdateDispPhotoInfo(null);
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// 表示項目変更ボタン押下イベント
		/// </summary>
		private void MenuDispListitemChange_Click(object sender, EventArgs e)
		{
			// 表示項目変更メソッド実行
			ShowDisplayItems(Constants.EDIT_DISP_ITEM.LIST);
		}

		/// <summary>
		/// 写真カード表示変更ボタン押下イベント
		/// </summary>
		private void MenuDispCarditemChange_Click(object sender, EventArgs e)
		{
			// 表示項目変更メソッド実行
			ShowDisplayItems(Constants.EDIT_DISP_ITEM.CARD);
		}

		/// <summary>
		/// Lets the user pick which photos to show, then builds a PicturePath array for the
		/// slideshow. FILE-type entries get the path PicDir + file name and are titled by
		/// PhotoTitle. Eizen entries get the path DirPath + "\" + file name and are titled by the
		/// file name without its extension.
		/// </summary>
		private void MenuDispSlideshow_Click(object sender, EventArgs e)
		{
			using (FormSettingSlideshow formSettingSlideshow = new FormSettingSlideshow())
			{
				if (formSettingSlideshow.ShowDialog() == DialogResult.OK)
				{
					// Array.Resize on a null reference allocates a fresh array of the requested
					// length. Each branch below therefore sizes the array first and then fills
					// each slot by index.
					Constants.PicturePath[] picturePaths = null;
					switch (formSettingSlideshow.Target)
					{
					// ALL takes every photo in the open data. In the FILE branch, Count is
					// re-evaluated on each pass of the loop condition.
					case Constants.SLIDESHOW_FILTER_TYPE.ALL:
						if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
						{
							Array.Resize<Constants.PicturePath>(ref picturePaths, Photodata_xml.PictureInfomation.Count<PictureInfomationDao>());
							for (int index = 0; index < Photodata_xml.PictureInfomation.Count<PictureInfomationDao>(); index++)
							{
								picturePaths[index].serialNumber = Photodata_xml.PictureInfomation[index].PhotoFileInformation.SerialNumber;
								picturePaths[index].picturePath = this.PicDir + Photodata_xml.PictureInfomation[index].PhotoFileInformation.PhotoFileName;
								picturePaths[index].pictureName = Photodata_xml.PictureInfomation[index].ShootingTypeClassification.PhotoTitle;
							}
						}
						else
						{
							// The empty list created here is replaced at once by the result of
							// EizenData.Get().
							List<EizenPhotoInfomationDao> eizenList = new List<EizenPhotoInfomationDao>();
							eizenList = EizenData.Get();
							Array.Resize<Constants.PicturePath>(ref picturePaths, eizenList.Count<EizenPhotoInfomationDao>());
							for (int index = 0; index < eizenList.Count<EizenPhotoInfomationDao>(); index++)
							{
								picturePaths[index].serialNumber = eizenList[index].SerialNumber;
								picturePaths[index].picturePath = eizenList[index].DirPath + "\\" + eizenList[index].PhotoFileName;
								picturePaths[index].pictureName = Common.GetFileNameWithoutExtension(eizenList[index].PhotoFileName);
							}
						}
						break;
					// DIRECTLY_BELOW takes only the photos that belong directly to the selected
					// tree node.
					case Constants.SLIDESHOW_FILTER_TYPE.DIRECTLY_BELOW:
						if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
						{
							List<PictureInfomationDao> photoList = new List<PictureInfomationDao>();
							photoList = GetPhotoListFromSelNode(Constants.OPTION_PHOTOBOX_CONFIGURATION.DIRECTLY_BELOW);
							Array.Resize<Constants.PicturePath>(ref picturePaths, photoList.Count<PictureInfomationDao>());
							for (int index = 0; index < photoList.Count<PictureInfomationDao>(); index++)
							{
								picturePaths[index].serialNumber = photoList[index].PhotoFileInformation.SerialNumber;
								picturePaths[index].picturePath = this.PicDir + photoList[index].PhotoFileInformation.PhotoFileName;
								picturePaths[index].pictureName = photoList[index].ShootingTypeClassification.PhotoTitle;
							}
						}
						else
						{
							List<EizenPhotoInfomationDao> eizenList = new List<EizenPhotoInfomationDao>();
							eizenList = GetPhotoListFromSelNode_Eizen(Constants.OPTION_PHOTOBOX_CONFIGURATION.DIRECTLY_BELOW);
							Array.Resize<Constants.PicturePath>(ref picturePaths, eizenList.Count<EizenPhotoInfomationDao>());
							for (int index = 0; index < eizenList.Count<EizenPhotoInfomationDao>(); index++)
							{
								picturePaths[index].serialNumber = eizenList[index].SerialNumber;
								picturePaths[index].picturePath = eizenList[index].DirPath + "\\" + eizenList[index].PhotoFileName;
								picturePaths[index].pictureName = Common.GetFileNameWithoutExtension(eizenList[index].PhotoFileName);
							}
						}
						break;
					// UNDER_ALL takes the photos of the selected node and of all nodes beneath it.
					case Constants.SLIDESHOW_FILTER_TYPE.UNDER_ALL:
						if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
						{
							List<PictureInfomationDao> photoList = new List<PictureInfomationDao>();
							photoList = GetPhotoListFromSelNode(Constants.OPTION_PHOTOBOX_CONFIGURATION.UNDER_ALL);
							Array.Resize<Constants.PicturePath>(ref picturePaths, photoList.Count<PictureInfomationDao>());
							for (int index = 0; index < photoList.Count<PictureInfomationDao>(); index++)
							{
								picturePaths[index].serialNumber = photoList[index].PhotoFileInformation.SerialNumber;
								picturePaths[index].picturePath = this.PicDir + photoList[index].PhotoFileInformation.PhotoFileName;
								picturePaths[index].pictureName = photoList[index].ShootingTypeClassification.PhotoTitle;
							}
						}
						else
						{
							List<EizenPhotoInfomationDao> eizenList = new List<EizenPhotoInfomationDao>();
							eizenList = GetPhotoListFromSelNode_Eizen(Constants.OPTION_PHOTOBOX_CONFIGURATION.UNDER_ALL);
							Array.Resize<Constants.PicturePath>(ref picturePaths, eizenList.Count<EizenPhotoInfomationDao>());
							for (int index = 0; index < eizenList.Count<EizenPhotoInfomationDao>(); index++)
							{
								picturePaths[index].serialNumber = eizenList[index].SerialNumber;
								picturePaths[index].picturePath = eizenList[index].DirPath + "\\" + eizenList[index].PhotoFileName;
								picturePaths[index].pictureName = Common.GetFileNameWithoutExtension(eizenList[index].PhotoFileName);
							}
						}
						break;
					// SELECT uses the user's current selection. In thumbnail and card modes that
					// selection comes from the flow panel; in list and file modes it is the single
					// selected item.
					case Constants.SLIDESHOW_FILTER_TYPE.SELECT:
						if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
						{
							switch (this.SelectDispMode)
							{
							case Constants.PANEL_DISPLAY_MODE.four:
							case Constants.PANEL_DISPLAY_MODE.large:
							case Constants.PANEL_DISPLAY_MODE.middle:
							case Constants.PANEL_DISPLAY_MODE.small:
							case Constants.PANEL_DISPLAY_MODE.card:
							{
								UC_ScrollFlowLayoutPanel flowPanel = this.TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0] as UC_ScrollFlowLayoutPanel;
								Array.Resize<Constants.PicturePath>(ref picturePaths, flowPanel.SelectPic.Count<int>());
								for (int index = 0; index < flowPanel.SelectPic.Count; index++)
								{
									// SelectPic holds indexes into StrPics. For example, SelectPic
									// {4, 9} fills slot 0 from StrPics[4] and slot 1 from
									// StrPics[9], so the slideshow follows the order of the
									// selection list.
									picturePaths[index].serialNumber = ((PictureInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).PhotoFileInformation.SerialNumber;
									picturePaths[index].picturePath = this.PicDir + ((PictureInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).PhotoFileInformation.PhotoFileName;
									picturePaths[index].pictureName = ((PictureInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).ShootingTypeClassification.PhotoTitle;
								}
								break;
							}
							case Constants.PANEL_DISPLAY_MODE.list:
							case Constants.PANEL_DISPLAY_MODE.file:
							{
								PictureInfomationDao selectedPicture = this.SelectPictureInfoData();
								Array.Resize<Constants.PicturePath>(ref picturePaths, 1);
								picturePaths[0].serialNumber = selectedPicture.PhotoFileInformation.SerialNumber;
								picturePaths[0].picturePath = this.PicDir + selectedPicture.PhotoFileInformation.PhotoFileName;
								// Unlike the other FILE-type branches, this one titles the photo
								// with its file name without extension rather than with
								// PhotoTitle.
								picturePaths[0].pictureName = Common.GetFileNameWithoutExtension(selectedPicture.PhotoFileInformation.PhotoFileName);
								break;
							}
							}
						}
						else
						{
							switch (this.SelectDispMode)
							{
							case Constants.PANEL_DISPLAY_MODE.four:
							case Constants.PANEL_DISPLAY_MODE.large:
							case Constants.PANEL_DISPLAY_MODE.middle:
							case Constants.PANEL_DISPLAY_MODE.small:
							case Constants.PANEL_DISPLAY_MODE.card:
							{
								// In the Eizen data type the flow panel lives in
								// PnlMainTopRight_Eizen instead of a tab page. Its StrPics entries
								// are cast to EizenPhotoInfomationDao.
								UC_ScrollFlowLayoutPanel flowPanel = this.PnlMainTopRight_Eizen.Controls[0] as UC_ScrollFlowLayoutPanel;
								Array.Resize<Constants.PicturePath>(ref picturePaths, flowPanel.SelectPic.Count<int>());
								for (int index = 0; index < flowPanel.SelectPic.Count; index++)
								{
									picturePaths[index].serialNumber = ((EizenPhotoInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).SerialNumber;
									picturePaths[index].picturePath = ((EizenPhotoInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).DirPath + "\\" + ((EizenPhotoInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).PhotoFileName;
									picturePaths[index].pictureName = Common.GetFileNameWithoutExtension(((EizenPhotoInfomationDao)flowPanel.StrPics[flowPanel.SelectPic[index]]).PhotoFileName);
								}
								break;
							}
							case Constants.PANEL_DISPLAY_MODE.list:
							case Constants.PANEL_DISPLAY_MODE.file:
							{
								EizenPhotoInfomationDao selectedEizenPhoto = this.SelectEizenPhotoInfomation();
								Array.Resize<Constants.PicturePath>(ref picturePaths, 1);
								picturePaths[0].serialNumber = selectedEizenPhoto.SerialNumber;
								picturePaths[0].picturePath = selectedEizenPhoto.DirPath + "\\" + selectedEizenPhoto.PhotoFileName;
								picturePaths[0].pictureName = Common.GetFileNameWithoutExtension(selectedEizenPhoto.PhotoFileName);
								break;
							}
							}
						}
						break;
					}
					// An empty array, for example an empty selection or a node with no photos,
					// skips the slideshow and shows the warning message instead.
					if (picturePaths.Count<Constants.PicturePath>() > 0)
					{
						bool auto = formSettingSlideshow.Auto;
						int autoMilliseconds = formSettingSlideshow.AutoMilliseconds;
						bool loop = formSettingSlideshow.Loop;
						// The slideshow is told whether a search string is currently active.
						bool search = !string.IsNullOrEmpty(this.SearchString);
						using (FormSlideshow formSlideshow = new FormSlideshow(this.PicDir, picturePaths, search, loop, auto, autoMilliseconds))
						{
							// A serial number returned with OK means the user asked to jump to
							// that photo. The search is released, and the hierarchy tab is set to
							// normal before SelectPhotoFromSerialNumber runs, because that method
							// picks its tree from TabPhotoBoxHierarchy.SelectedIndex and so will
							// search TreePhotoNormal.
							if (formSlideshow.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(formSlideshow.SerialNumber))
							{
								SearchRelease();
								TabPhotoBoxHierarchy.SelectedIndex = Constants.TAB_HIERARCHY_NORMAL;
								TabPhotoList.SelectedIndex = 0;
								SelectPhotoFromSerialNumber(formSlideshow.SerialNumber);
							}
							return;
						}
					}
					Common.MessageBoxShow("表示する写真がありません。", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
					return;
				}
			}
		}
		
		/// <summary>
		/// Selects the tree node that holds the given photo and then highlights the photo in the
		/// current display. For FILE data, the node path is built from WorkType, TypeElement,
		/// Subdivision and any reserve levels, with nulls dropped. For example, "A", "B", null plus
		/// reserve {"C"} gives {"A","B","C"}.
		/// </summary>
		private void SelectPhotoFromSerialNumber(string serialNum)
		{
			List<string> classificationList = new List<string>();
			string[] nodePath = null;
			TreeNode treeNode = new TreeNode();
			if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				// Single throws if the serial number is absent or appears more than once.
				ShootingTypeClassificationDao shootingTypeClassification = Photodata_xml.PictureInfomation.Single((PictureInfomationDao i) => i.PhotoFileInformation.SerialNumber == serialNum).ShootingTypeClassification;
				classificationList.Add(shootingTypeClassification.WorkType);
				classificationList.Add(shootingTypeClassification.TypeElement);
				classificationList.Add(shootingTypeClassification.Subdivision);
				if (shootingTypeClassification.ClassificationReserve != null)
				{
					classificationList.AddRange(shootingTypeClassification.ClassificationReserve);
				}
				nodePath = classificationList.Where((string i) => i != null).ToArray<string>();
				TreeView treeView = this.TreePhotoNormal;
				// The tree searched is the one on the active hierarchy tab. Unknown tab indexes
				// fall back to the normal tree.
				switch (this.TabPhotoBoxHierarchy.SelectedIndex)
				{
				case Constants.TAB_HIERARCHY_NORMAL:
					treeView = this.TreePhotoNormal;
					break;
				case Constants.TAB_HIERARCHY_LOCATION:
					treeView = this.TreePhotoLocation;
					break;
				case Constants.TAB_HIERARCHY_REP:
					treeView = this.TreePhotoRepresentative;
					break;
				default:
					treeView = this.TreePhotoNormal;
					break;
				}
				// The node found is made the selected node before the photo is highlighted in the
				// panel at Controls[0].
				TreeUtil.SearchTreeNode(out treeNode, treeView, nodePath);
				treeView.SelectedNode = treeNode;
				switch (this.SelectDispMode)
				{
				case Constants.PANEL_DISPLAY_MODE.four:
				case Constants.PANEL_DISPLAY_MODE.large:
				case Constants.PANEL_DISPLAY_MODE.middle:
				case Constants.PANEL_DISPLAY_MODE.small:
				case Constants.PANEL_DISPLAY_MODE.card:
					((UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0]).MoveSelectPanel(serialNum);
					return;
				// In list mode, the row whose column 0 text equals the serial number gets cell 1
				// selected.
				case Constants.PANEL_DISPLAY_MODE.list:
					((Custom_Grid)this.TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0]).Rows.Cast<DataGridViewRow>().ToList<DataGridViewRow>().Find((DataGridViewRow row) => Convert.ToString(row.Cells[0].Value) == serialNum).Cells[1].Selected = true;
					return;
				case Constants.PANEL_DISPLAY_MODE.file:
				{
					// In file mode the list view takes focus, the item whose Name equals the
					// serial number is selected, and EnsureVisible scrolls it into view.
					Custom_ListView custom_ListView = (Custom_ListView)this.TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0];
					custom_ListView.Select();
					ListViewItem listViewItem = custom_ListView.Items.Cast<ListViewItem>().ToList<ListViewItem>().Find((ListViewItem row) => Convert.ToString(row.Name) == serialNum);
					listViewItem.Selected = true;
					custom_ListView.EnsureVisible(listViewItem.Index);
					return;
				}
				default:
					return;
				}
			}
			else
			{
				// For Eizen data, the node path is DirPath with the PicDir prefix cut off, split
				// on the separator. For example, PicDir "C:\Pics" (length 7) and DirPath
				// "C:\Pics\A\B" give startIndex 7, substring "\A\B" and parts {"", "A", "B"}.
				EizenPhotoInfomationDao eizenPhotoInfomationDao = this.EizenData.EizenPhotoInfomation.Single((EizenPhotoInfomationDao i) => i.SerialNumber == serialNum);
				int startIndex = eizenPhotoInfomationDao.DirPath.IndexOf(this.PicDir);
				if (0 <= startIndex)
				{
					startIndex += this.PicDir.Length;
				}
				nodePath = eizenPhotoInfomationDao.DirPath.Substring(startIndex).Split(new char[]{System.IO.Path.DirectorySeparatorChar});
				TreeUtil.SearchTreeNode(out treeNode, this.TreePhotoEizen, nodePath);
				this.TreePhotoEizen.SelectedNode = treeNode;
				switch (this.SelectDispMode)
				{
				case Constants.PANEL_DISPLAY_MODE.four:
				case Constants.PANEL_DISPLAY_MODE.large:
				case Constants.PANEL_DISPLAY_MODE.middle:
				case Constants.PANEL_DISPLAY_MODE.small:
				case Constants.PANEL_DISPLAY_MODE.card:
					((UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0]).MoveSelectPanel(serialNum);
					return;
				// In list and file modes, Eizen data only gets its tree node selected; no item is
				// highlighted.
				case Constants.PANEL_DISPLAY_MODE.list:
				case Constants.PANEL_DISPLAY_MODE.file:
					break;
				default:
					return;
				}
			}
		}

		/// <summary>
		/// Opens the options dialog for the current data type and reloads the options only when the
		/// user confirms with OK.
		/// </summary>
		private void MenuDispOption_Click(object sender, EventArgs e)
		{
			using (FormOption formOption = new FormOption(this.OpenType))
			{
				if (formOption.ShowDialog() == DialogResult.OK)
				{
					this.ReadOption();
				}
			}
		}

		/// <summary>
		/// Reuses the display-item dialog in CSV mode. As ShowDisplayItems shows, no view is
		/// redrawn afterwards.
		/// </summary>
		private void MenuFileOutPicInfoCsv_Click(object sender, EventArgs e)
		{
			this.ShowDisplayItems(Constants.EDIT_DISP_ITEM.CSV);
		}
		/// <summary>
		/// Pages the current flow panel up: the selected tab's panel for FILE data, otherwise the
		/// Eizen panel. The cast requires a thumbnail or card mode to be active.
		/// </summary>
		private void MovePageUp_Click(object sender, EventArgs e)
		{
			if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				((UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0]).PageUp(false);
				return;
			}
			((UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0]).PageUp(false);
		}

		/// <summary>
		/// Same panel choice as MovePageUp_Click, paging down instead.
		/// </summary>
		private void MovePageDown_Click(object sender, EventArgs e)
		{
			if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				((UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0]).PageDown(false);
				return;
			}
			((UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0]).PageDown(false);
		}
		/// <summary>
		/// Four-up mode unchecks the photo view menu item before the mode change.
		/// </summary>
		private void DispModeFour_Click(object sender, EventArgs e)
		{
			this.MenuDispPhotoViewVisible.Checked = false;
			this.ChangeDisplayMode(Constants.PANEL_DISPLAY_MODE.four);
		}

		private void DispModeLarge_Click(object sender, EventArgs e)
		{
			this.ChangeDisplayMode(Constants.PANEL_DISPLAY_MODE.large);
		}

		private void DispModeMedium_Click(object sender, EventArgs e)
		{
			this.ChangeDisplayMode(Constants.PANEL_DISPLAY_MODE.middle);
		}

		private void DispModeSmall_Click(object sender, EventArgs e)
		{
			this.ChangeDisplayMode(Constants.PANEL_DISPLAY_MODE.small);
		}
		
		/// <summary>
		/// Does nothing if list mode is already active. Otherwise it updates the menu checks and
		/// disables scrolling. For FILE data, it rebuilds the tab pages when the mode differs and
		/// then draws the grid. For Eizen data, no grid is drawn here.
		/// </summary>
		private void DispModeList_Click(object sender, EventArgs e)
		{
			if (this.SelectDispMode == Constants.PANEL_DISPLAY_MODE.list)
			{
				return;
			}
			this.ChangeCheckDisplayMode(Constants.PANEL_DISPLAY_MODE.list);
			this.Enable_Scroll(false);
			if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				if (this.SelectDispMode != Constants.PANEL_DISPLAY_MODE.list)
				{
					this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.list;
					this.ReCreatePageInTabPhotoList();
				}
				this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.list;
				this.Display_Grid();
			}
		}

		private void DispModeCard_Click(object sender, EventArgs e)
		{
			this.ChangeDisplayMode(Constants.PANEL_DISPLAY_MODE.card);
		}

		/// <summary>
		/// Like DispModeList_Click, but both data types are handled. FILE data rebuilds the tab
		/// pages and calls Display_File, while Eizen data rebuilds its page with
		/// ReCreatePageInEizen and calls Display_File_Eizen.
		/// </summary>
		private void DispModeFile_Click(object sender, EventArgs e)
		{
			if (this.SelectDispMode == Constants.PANEL_DISPLAY_MODE.file)
			{
				return;
			}
			this.ChangeCheckDisplayMode(Constants.PANEL_DISPLAY_MODE.file);
			this.Enable_Scroll(false);
			if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				if (this.SelectDispMode != Constants.PANEL_DISPLAY_MODE.file)
				{
					this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.file;
					this.ReCreatePageInTabPhotoList();
				}
				this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.file;
				this.Display_File();
				return;
			}
			if (this.SelectDispMode != Constants.PANEL_DISPLAY_MODE.file)
			{
				this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.file;
				this.ReCreatePageInEizen();
			}
			this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.file;
			this.Display_File_Eizen();
		}

		/// <summary>
		/// The CSV export and import handlers only pick BROWSING or COMMENT. Import also takes its
		/// mode from the MODE_OUTPUT_CSV values.
		/// </summary>
		private void MenuFileOutBrowsingStatusCsv_Click(object sender, EventArgs e)
		{
			this.Output_CSV(Constants.MODE_OUTPUT_CSV.BROWSING);
		}

		private void MenuFileOutCommentCsv_Click(object sender, EventArgs e)
		{
			this.Output_CSV(Constants.MODE_OUTPUT_CSV.COMMENT);
		}

		private void MenuFileInBrowsingStatusCsv_Click(object sender, EventArgs e)
		{
			this.Input_CSV(Constants.MODE_OUTPUT_CSV.BROWSING);
		}

		private void MenuFileInCommentCsv_Click(object sender, EventArgs e)
		{
			this.Input_CSV(Constants.MODE_OUTPUT_CSV.COMMENT);
		}
		/// <summary>
		/// Marks every photo as unread. For FILE data it first selects the root node of the tree on
		/// the active hierarchy tab, clears AlreadyRead on each entry, and redraws with
		/// DisplayTree. Eizen data does the same on TreePhotoEizen and redraws with
		/// DisplayTreeEizen(null).
		/// </summary>
		private void MenuFileResetBrowsingStatus_Click(object sender, EventArgs e)
		{
			if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
			{
				TreeView treeView = this.TreePhotoNormal;
				switch (this.TabPhotoBoxHierarchy.SelectedIndex)
				{
				case Constants.TAB_HIERARCHY_NORMAL:
					treeView = this.TreePhotoNormal;
					break;
				case Constants.TAB_HIERARCHY_LOCATION:
					treeView = this.TreePhotoLocation;
					break;
				case Constants.TAB_HIERARCHY_REP:
					treeView = this.TreePhotoRepresentative;
					break;
				default:
					treeView = this.TreePhotoNormal;
					break;
				}
				treeView.SelectedNode = treeView.Nodes[0];
				Photodata_xml.PictureInfomation.ToList<PictureInfomationDao>().ForEach(delegate(PictureInfomationDao i)
				{
					i.AlreadyRead = false;
				});
				this.DisplayTree();
				return;
			}
			this.TreePhotoEizen.SelectedNode = this.TreePhotoEizen.Nodes[0];
			this.EizenData.EizenPhotoInfomation.ToList<EizenPhotoInfomationDao>().ForEach(delegate(EizenPhotoInfomationDao i)
			{
				i.AlreadyRead = false;
			});
			this.DisplayTreeEizen(null);
		}

		/// <summary>
		/// Passes the copy request on to Copy_Picture.
		/// </summary>
		private void MenuFileCopyPicture_Click(object sender, EventArgs e)
		{
			this.Copy_Picture();
		}
		/// <summary>
		/// The three context-menu handlers pass right 90, left 90 or flip to Click_Rotate.
		/// </summary>
		private void CMenuRightRotation_Click(object sender, EventArgs e)
		{
			this.Click_Rotate(Constants.ROTATE.RIGHT90);
		}

		private void CMenuLeftRotation_Click(object sender, EventArgs e)
		{
			this.Click_Rotate(Constants.ROTATE.LEFT90);
		}

		private void CMenuInversion_Click(object sender, EventArgs e)
		{
			this.Click_Rotate(Constants.ROTATE.FLIP);
		}
	}
}
