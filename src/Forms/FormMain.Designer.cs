using System;
using System.Drawing;
using System.Windows.Forms;

namespace PTViewer.Forms {
    public partial class FormMain {

        #region コンポーネントデザイナーで生成されたコード

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.PnlMainTop = new System.Windows.Forms.Panel();
            this.SplitContainerLeftRight = new System.Windows.Forms.SplitContainer();
            this.PnlMainTopLeft = new System.Windows.Forms.Panel();
            this.TabPhotoBoxHierarchy = new System.Windows.Forms.TabControl();
            this.TabPageHierarchyNormal = new System.Windows.Forms.TabPage();
            this.TreePhotoNormal = new System.Windows.Forms.TreeView();
            this.TabPageHierarchyLocation = new System.Windows.Forms.TabPage();
            this.TreePhotoLocation = new System.Windows.Forms.TreeView();
            this.CmbLocationFilter = new System.Windows.Forms.ComboBox();
            this.TabPageHierarchyRepresentative = new System.Windows.Forms.TabPage();
            this.TreePhotoRepresentative = new System.Windows.Forms.TreeView();
            this.TreePhotoEizen = new System.Windows.Forms.TreeView();            
            this.CmbSearch = new System.Windows.Forms.ComboBox();
            this.BtnRelease = new System.Windows.Forms.Button();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.PnlMainTopRight = new System.Windows.Forms.Panel();
            this.TabPhotoList = new System.Windows.Forms.TabControl();
            this.PnlMainTopRight_Eizen = new System.Windows.Forms.Panel();            
            this.MenuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuStripFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileItemOpenItemPhotoXml = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileItemOpenItemPhotoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileOutPicInfoCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileOutCommentCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileInCommentCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileOutBrowsingStatusCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileInBrowsingStatusCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileResetBrowsingStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileCopyPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileAppEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispToolBarVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispStatusBarVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispBigToolBarVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispPhotoViewVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispPhotoBoxTreeViewVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeFour = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeCard = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispModeSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispModeFileList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispMove = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispMovePageUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispMovePageDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispPhotoInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispReferenceDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispBaseConstructionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispComparison = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispSlideshow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispThumbnailitemChange = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispListitemChange = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispCarditemChange = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDispSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDispOption = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripTool = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuToolCheckAuthenticity = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpPdfManual = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.TsDdbOpen = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolOpenItemPhotoXml = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolOpenItemPhotoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.TsBInfo = new System.Windows.Forms.ToolStripButton();
            this.TsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsBPrint = new System.Windows.Forms.ToolStripButton();
            this.TsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TsDdbDisplay = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolDispFour = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDispLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDispMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDispSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDispList = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDispCard = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDispSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolDispFileList = new System.Windows.Forms.ToolStripMenuItem();
            this.TsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TsBUp = new System.Windows.Forms.ToolStripButton();
            this.TsBDown = new System.Windows.Forms.ToolStripButton();
            this.TsSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TsBConfirm = new System.Windows.Forms.ToolStripButton();
            this.TsBReferenceDiagram = new System.Windows.Forms.ToolStripButton();
            this.TsSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TsBComparison = new System.Windows.Forms.ToolStripButton();
            this.TsSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TsCbTreeDispMode = new System.Windows.Forms.ToolStripComboBox();
            this.TsSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.SplitContainerTopBottom = new System.Windows.Forms.SplitContainer();
            this.PnlMainBottom = new System.Windows.Forms.Panel();
            this.UC_PIP_View = new PTViewer.Custom.UC_PhotoInfoPanel();
            this.TblPnl = new System.Windows.Forms.TableLayoutPanel();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusBarLblTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarLblMiddle = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarLblSmall = new System.Windows.Forms.ToolStripStatusLabel();
            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMenuPhotoInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuReferenceDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuComparison = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuRightRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuLeftRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuInversion = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuCopyPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuJump = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuThumbnailitemChange = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuCheckAuthenticity = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlMainTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerLeftRight)).BeginInit();
            this.SplitContainerLeftRight.Panel1.SuspendLayout();
            this.SplitContainerLeftRight.Panel2.SuspendLayout();
            this.SplitContainerLeftRight.SuspendLayout();
            this.PnlMainTopLeft.SuspendLayout();
            this.TabPhotoBoxHierarchy.SuspendLayout();
            this.TabPageHierarchyNormal.SuspendLayout();
            this.TabPageHierarchyLocation.SuspendLayout();
            this.TabPageHierarchyRepresentative.SuspendLayout();
            this.PnlMainTopRight.SuspendLayout();
            this.MenuStrip.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.PnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTopBottom)).BeginInit();
            this.SplitContainerTopBottom.Panel1.SuspendLayout();
            this.SplitContainerTopBottom.Panel2.SuspendLayout();
            this.SplitContainerTopBottom.SuspendLayout();
            this.PnlMainBottom.SuspendLayout();
            this.TblPnl.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();            
            // 
            // PnlMainTop
            // 
            this.PnlMainTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PnlMainTop.Controls.Add(this.SplitContainerLeftRight);
            this.PnlMainTop.Location = new System.Drawing.Point(0, 0);
            this.PnlMainTop.Margin = new System.Windows.Forms.Padding(0);
            this.PnlMainTop.Name = "PnlMainTop";
            this.PnlMainTop.Size = new System.Drawing.Size(912, 195);
            this.PnlMainTop.TabIndex = 1;
            // 
            // SplitContainerLeftRight
            // 
            this.SplitContainerLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerLeftRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerLeftRight.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerLeftRight.Margin = new System.Windows.Forms.Padding(0);
            this.SplitContainerLeftRight.Name = "SplitContainerLeftRight";
            // 
            // SplitContainerLeftRight.Panel1
            // 
            this.SplitContainerLeftRight.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.SplitContainerLeftRight.Panel1.Controls.Add(this.PnlMainTopLeft);
            // 
            // SplitContainerLeftRight.Panel2
            // 
            this.SplitContainerLeftRight.Panel2.Controls.Add(this.PnlMainTopRight);
            this.SplitContainerLeftRight.Size = new System.Drawing.Size(912, 195);
            this.SplitContainerLeftRight.SplitterDistance = 336;
            this.SplitContainerLeftRight.TabIndex = 0;
            // 
            // PnlMainTopLeft
            // 
            this.PnlMainTopLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PnlMainTopLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PnlMainTopLeft.Controls.Add(this.TabPhotoBoxHierarchy);
            this.PnlMainTopLeft.Controls.Add(this.TreePhotoEizen);
            this.PnlMainTopLeft.Controls.Add(this.CmbSearch);
            this.PnlMainTopLeft.Controls.Add(this.BtnRelease);
            this.PnlMainTopLeft.Controls.Add(this.BtnSearch);
            this.PnlMainTopLeft.Location = new System.Drawing.Point(0, 0);
            this.PnlMainTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.PnlMainTopLeft.Name = "PnlMainTopLeft";
            this.PnlMainTopLeft.Size = new System.Drawing.Size(336, 195);
            this.PnlMainTopLeft.TabIndex = 0;
            // 
            // TabPhotoBoxHierarchy
            // 
            this.TabPhotoBoxHierarchy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TabPhotoBoxHierarchy.Controls.Add(this.TabPageHierarchyNormal);
            this.TabPhotoBoxHierarchy.Controls.Add(this.TabPageHierarchyLocation);
            this.TabPhotoBoxHierarchy.Controls.Add(this.TabPageHierarchyRepresentative);
            this.TabPhotoBoxHierarchy.Location = new System.Drawing.Point(0, 0);
            this.TabPhotoBoxHierarchy.Margin = new System.Windows.Forms.Padding(0);
            this.TabPhotoBoxHierarchy.Name = "TabPhotoBoxHierarchy";
            this.TabPhotoBoxHierarchy.Padding = new System.Drawing.Point(0, 0);
            this.TabPhotoBoxHierarchy.SelectedIndex = 0;
            this.TabPhotoBoxHierarchy.Size = new System.Drawing.Size(332, 162);
            this.TabPhotoBoxHierarchy.TabIndex = 0;
            this.TabPhotoBoxHierarchy.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabPhotoBoxHierarchy_Selected);
            // 
            // TabPageHierarchyNormal
            // 
            this.TabPageHierarchyNormal.Controls.Add(this.TreePhotoNormal);
            this.TabPageHierarchyNormal.Location = new System.Drawing.Point(4, 22);
            this.TabPageHierarchyNormal.Margin = new System.Windows.Forms.Padding(0);
            this.TabPageHierarchyNormal.Name = "TabPageHierarchyNormal";
            this.TabPageHierarchyNormal.Size = new System.Drawing.Size(324, 136);
            this.TabPageHierarchyNormal.TabIndex = 0;
            this.TabPageHierarchyNormal.Text = "通常";
            this.TabPageHierarchyNormal.UseVisualStyleBackColor = true;
            // 
            // TreePhotoNormal
            // 
            this.TreePhotoNormal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TreePhotoNormal.FullRowSelect = true;
            this.TreePhotoNormal.Location = new System.Drawing.Point(0, 0);
            this.TreePhotoNormal.Margin = new System.Windows.Forms.Padding(0);
            this.TreePhotoNormal.Name = "TreePhotoNormal";
            this.TreePhotoNormal.ShowRootLines = false;
            this.TreePhotoNormal.Size = new System.Drawing.Size(324, 136);
            this.TreePhotoNormal.TabIndex = 0;
            this.TreePhotoNormal.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreePhotoNormal_BeforeSelect);
            this.TreePhotoNormal.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreePhotoNormal_AfterSelect);
            // 
            // TabPageHierarchyLocation
            // 
            this.TabPageHierarchyLocation.Controls.Add(this.TreePhotoLocation);
            this.TabPageHierarchyLocation.Controls.Add(this.CmbLocationFilter);
            this.TabPageHierarchyLocation.Location = new System.Drawing.Point(4, 22);
            this.TabPageHierarchyLocation.Name = "TabPageHierarchyLocation";
            this.TabPageHierarchyLocation.Size = new System.Drawing.Size(324, 136);
            this.TabPageHierarchyLocation.TabIndex = 1;
            this.TabPageHierarchyLocation.Text = "撮影箇所";
            this.TabPageHierarchyLocation.UseVisualStyleBackColor = true;
            // 
            // TreePhotoLocation
            // 
            this.TreePhotoLocation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TreePhotoLocation.FullRowSelect = true;
            this.TreePhotoLocation.Location = new System.Drawing.Point(0, 25);
            this.TreePhotoLocation.Margin = new System.Windows.Forms.Padding(0);
            this.TreePhotoLocation.Name = "TreePhotoLocation";
            this.TreePhotoLocation.ShowRootLines = false;
            this.TreePhotoLocation.Size = new System.Drawing.Size(324, 111);
            this.TreePhotoLocation.TabIndex = 1;
            this.TreePhotoLocation.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreePhotoLocation_BeforeSelect);
            this.TreePhotoLocation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreePhotoLocation_AfterSelect);
            // 
            // CmbLocationFilter
            // 
            this.CmbLocationFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbLocationFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLocationFilter.FormattingEnabled = true;
            this.CmbLocationFilter.Location = new System.Drawing.Point(0, 3);
            this.CmbLocationFilter.Name = "CmbLocationFilter";
            this.CmbLocationFilter.Size = new System.Drawing.Size(324, 20);
            this.CmbLocationFilter.TabIndex = 0;
            this.CmbLocationFilter.SelectedIndexChanged += new System.EventHandler(this.CmbLocationFilter_SelectedIndexChanged);
            // 
            // TabPageHierarchyRepresentative
            // 
            this.TabPageHierarchyRepresentative.Controls.Add(this.TreePhotoRepresentative);
            this.TabPageHierarchyRepresentative.Location = new System.Drawing.Point(4, 22);
            this.TabPageHierarchyRepresentative.Name = "TabPageHierarchyRepresentative";
            this.TabPageHierarchyRepresentative.Size = new System.Drawing.Size(324, 136);
            this.TabPageHierarchyRepresentative.TabIndex = 2;
            this.TabPageHierarchyRepresentative.Text = "代表写真";
            this.TabPageHierarchyRepresentative.UseVisualStyleBackColor = true;
            // 
            // TreePhotoRepresentative
            // 
            this.TreePhotoRepresentative.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TreePhotoRepresentative.FullRowSelect = true;
            this.TreePhotoRepresentative.Location = new System.Drawing.Point(0, 0);
            this.TreePhotoRepresentative.Margin = new System.Windows.Forms.Padding(0);
            this.TreePhotoRepresentative.Name = "TreePhotoRepresentative";
            this.TreePhotoRepresentative.ShowRootLines = false;
            this.TreePhotoRepresentative.Size = new System.Drawing.Size(324, 136);
            this.TreePhotoRepresentative.TabIndex = 1;
            this.TreePhotoRepresentative.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreePhotoRepresentative_BeforeSelect);
            this.TreePhotoRepresentative.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreePhotoRepresentative_AfterSelect);
            // 
            // TreePhotoEizen
            // 
            this.TreePhotoEizen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TreePhotoEizen.FullRowSelect = true;
            this.TreePhotoEizen.Location = new System.Drawing.Point(0, 0);
            this.TreePhotoEizen.Name = "TreePhotoEizen";
            this.TreePhotoEizen.ShowRootLines = false;
            this.TreePhotoEizen.Size = new System.Drawing.Size(332, 159);
            this.TreePhotoEizen.TabIndex = 1;
            this.TreePhotoEizen.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreePhotoEizen_BeforeSelect);
            this.TreePhotoEizen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreePhotoEizen_AfterSelect);            
            // 
            // CmbSearch
            // 
            this.CmbSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbSearch.FormattingEnabled = true;
            this.CmbSearch.Location = new System.Drawing.Point(4, 167);
            this.CmbSearch.Name = "CmbSearch";
            this.CmbSearch.Size = new System.Drawing.Size(233, 20);
            this.CmbSearch.TabIndex = 4;
            this.CmbSearch.TextChanged += new System.EventHandler(this.CmbSearch_TextChanged);
            this.CmbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CmbSearch_KeyPress);
            // 
            // BtnRelease
            // 
            this.BtnRelease.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnRelease.Location = new System.Drawing.Point(289, 165);
            this.BtnRelease.Name = "BtnRelease";
            this.BtnRelease.Size = new System.Drawing.Size(40, 23);
            this.BtnRelease.TabIndex = 3;
            this.BtnRelease.Text = "解除";
            this.BtnRelease.UseVisualStyleBackColor = true;
            this.BtnRelease.Click += new System.EventHandler(this.BtnRelease_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnSearch.Location = new System.Drawing.Point(243, 165);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(40, 23);
            this.BtnSearch.TabIndex = 2;
            this.BtnSearch.Text = "検索";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // PnlMainTopRight
            // 
            this.PnlMainTopRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PnlMainTopRight.Controls.Add(this.TabPhotoList);
            this.PnlMainTopRight.Controls.Add(this.PnlMainTopRight_Eizen);
            this.PnlMainTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMainTopRight.Location = new System.Drawing.Point(0, 0);
            this.PnlMainTopRight.Margin = new System.Windows.Forms.Padding(0);
            this.PnlMainTopRight.Name = "PnlMainTopRight";
            this.PnlMainTopRight.Size = new System.Drawing.Size(572, 195);
            this.PnlMainTopRight.TabIndex = 0;
            // 
            // TabPhotoList
            // 
            this.TabPhotoList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TabPhotoList.Location = new System.Drawing.Point(0, 0);
            this.TabPhotoList.Margin = new System.Windows.Forms.Padding(0);
            this.TabPhotoList.Name = "TabPhotoList";
            this.TabPhotoList.Padding = new System.Drawing.Point(0, 0);
            this.TabPhotoList.SelectedIndex = 0;
            this.TabPhotoList.Size = new System.Drawing.Size(568, 191);
            this.TabPhotoList.TabIndex = 0;
            this.TabPhotoList.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabPhotoList_Selected);
            // 
            // PnlMainTopRight_Eizen
            // 
            this.PnlMainTopRight_Eizen.BackColor = System.Drawing.Color.White;
            this.PnlMainTopRight_Eizen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMainTopRight_Eizen.Location = new System.Drawing.Point(0, 0);
            this.PnlMainTopRight_Eizen.Margin = new System.Windows.Forms.Padding(0);
            this.PnlMainTopRight_Eizen.Name = "PnlMainTopRight_Eizen";
            this.PnlMainTopRight_Eizen.Size = new System.Drawing.Size(568, 191);
            this.PnlMainTopRight_Eizen.TabIndex = 2;
            // 
            // MenuStrip
            // 
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripFile,
            this.MenuStripDisplay,
            this.MenuStripTool,
            this.MenuStripHelp});
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Size = new System.Drawing.Size(914, 24);
            this.MenuStrip.TabIndex = 3;
            this.MenuStrip.Text = "menuStrip1";
            // 
            // MenuStripFile
            // 
            this.MenuStripFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFileOpen,
            this.MenuFileOutPicInfoCsv,
            this.MenuFileOutCommentCsv,
            this.MenuFileInCommentCsv,
            this.MenuFileOutBrowsingStatusCsv,
            this.MenuFileInBrowsingStatusCsv,
            this.MenuFileResetBrowsingStatus,
            this.MenuFileSeparator1,
            this.MenuFileCopyPicture,
            this.MenuFileSeparator2,
            this.MenuFilePrint,
            this.MenuFilePrintPreview,
            this.MenuFileSeparator3,
            this.MenuFileAppEnd});
            this.MenuStripFile.Name = "MenuStripFile";
            this.MenuStripFile.Size = new System.Drawing.Size(67, 20);
            this.MenuStripFile.Text = "ファイル(&F)";
            // 
            // MenuFileOpen
            // 
            this.MenuFileOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFileItemOpenItemPhotoXml,
            this.MenuFileItemOpenItemPhotoFolder});
            this.MenuFileOpen.Image = global::PTViewer.Properties.Resources.FolderOpen;
            this.MenuFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuFileOpen.Name = "MenuFileOpen";
            this.MenuFileOpen.Size = new System.Drawing.Size(238, 22);
            this.MenuFileOpen.Text = "開く(&O)";
            // 
            // MenuFileItemOpenItemPhotoXml
            // 
            this.MenuFileItemOpenItemPhotoXml.Name = "MenuFileItemOpenItemPhotoXml";
            this.MenuFileItemOpenItemPhotoXml.Size = new System.Drawing.Size(316, 22);
            this.MenuFileItemOpenItemPhotoXml.Text = "デジタル写真管理基準(PHOTO.XML)を開く(&P)...";
            this.MenuFileItemOpenItemPhotoXml.Click += new System.EventHandler(this.OpenPhotoXml_Click);
            // 
            // MenuFileItemOpenItemPhotoFolder
            // 
            this.MenuFileItemOpenItemPhotoFolder.Name = "MenuFileItemOpenItemPhotoFolder";
            this.MenuFileItemOpenItemPhotoFolder.Size = new System.Drawing.Size(316, 22);
            this.MenuFileItemOpenItemPhotoFolder.Text = "営繕工事(工事写真の撮り方)のフォルダを開く(&E)...";
            this.MenuFileItemOpenItemPhotoFolder.Click += new System.EventHandler(this.OpenPhotoFolder_Click);
            // 
            // MenuFileOutPicInfoCsv
            // 
            this.MenuFileOutPicInfoCsv.Name = "MenuFileOutPicInfoCsv";
            this.MenuFileOutPicInfoCsv.Size = new System.Drawing.Size(238, 22);
            this.MenuFileOutPicInfoCsv.Text = "写真情報のCSV出力(&D)...";
            this.MenuFileOutPicInfoCsv.Click += new System.EventHandler(this.MenuFileOutPicInfoCsv_Click);
            // 
            // MenuFileOutCommentCsv
            // 
            this.MenuFileOutCommentCsv.Name = "MenuFileOutCommentCsv";
            this.MenuFileOutCommentCsv.Size = new System.Drawing.Size(238, 22);
            this.MenuFileOutCommentCsv.Text = "コメント情報のCSV出力(&C)...";
            this.MenuFileOutCommentCsv.Click += new System.EventHandler(this.MenuFileOutCommentCsv_Click);
            // 
            // MenuFileInCommentCsv
            // 
            this.MenuFileInCommentCsv.Name = "MenuFileInCommentCsv";
            this.MenuFileInCommentCsv.Size = new System.Drawing.Size(238, 22);
            this.MenuFileInCommentCsv.Text = "コメント情報のCSV取込(&T)...";
            this.MenuFileInCommentCsv.Click += new System.EventHandler(this.MenuFileInCommentCsv_Click);
            // 
            // MenuFileOutBrowsingStatusCsv
            // 
            this.MenuFileOutBrowsingStatusCsv.Name = "MenuFileOutBrowsingStatusCsv";
            this.MenuFileOutBrowsingStatusCsv.Size = new System.Drawing.Size(238, 22);
            this.MenuFileOutBrowsingStatusCsv.Text = "写真箱閲覧状況のCSV出力(&Q)...";
            this.MenuFileOutBrowsingStatusCsv.Click += new System.EventHandler(this.MenuFileOutBrowsingStatusCsv_Click);
            // 
            // MenuFileInBrowsingStatusCsv
            // 
            this.MenuFileInBrowsingStatusCsv.Name = "MenuFileInBrowsingStatusCsv";
            this.MenuFileInBrowsingStatusCsv.Size = new System.Drawing.Size(238, 22);
            this.MenuFileInBrowsingStatusCsv.Text = "写真箱閲覧状況のCSV取込(&I)...";
            this.MenuFileInBrowsingStatusCsv.Click += new System.EventHandler(this.MenuFileInBrowsingStatusCsv_Click);
            // 
            // MenuFileResetBrowsingStatus
            // 
            this.MenuFileResetBrowsingStatus.Name = "MenuFileResetBrowsingStatus";
            this.MenuFileResetBrowsingStatus.Size = new System.Drawing.Size(238, 22);
            this.MenuFileResetBrowsingStatus.Text = "写真箱閲覧状況のリセット(&R)...";
            this.MenuFileResetBrowsingStatus.Click += new System.EventHandler(this.MenuFileResetBrowsingStatus_Click);
            // 
            // MenuFileSeparator1
            // 
            this.MenuFileSeparator1.Name = "MenuFileSeparator1";
            this.MenuFileSeparator1.Size = new System.Drawing.Size(235, 6);
            // 
            // MenuFileCopyPicture
            // 
            this.MenuFileCopyPicture.Name = "MenuFileCopyPicture";
            this.MenuFileCopyPicture.Size = new System.Drawing.Size(238, 22);
            this.MenuFileCopyPicture.Text = "写真を指定フォルダにコピー(&S)...";
            this.MenuFileCopyPicture.Click += new System.EventHandler(this.MenuFileCopyPicture_Click);
            // 
            // MenuFileSeparator2
            // 
            this.MenuFileSeparator2.Name = "MenuFileSeparator2";
            this.MenuFileSeparator2.Size = new System.Drawing.Size(235, 6);
            // 
            // MenuFilePrint
            // 
            this.MenuFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("MenuFilePrint.Image")));
            this.MenuFilePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuFilePrint.Name = "MenuFilePrint";
            this.MenuFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuFilePrint.Size = new System.Drawing.Size(238, 22);
            this.MenuFilePrint.Text = "印刷(&P)...";
            // 
            // MenuFilePrintPreview
            // 
            this.MenuFilePrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuFilePrintPreview.Image")));
            this.MenuFilePrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuFilePrintPreview.Name = "MenuFilePrintPreview";
            this.MenuFilePrintPreview.Size = new System.Drawing.Size(238, 22);
            this.MenuFilePrintPreview.Text = "印刷プレビュー(&V)...";
            // 
            // MenuFileSeparator3
            // 
            this.MenuFileSeparator3.Name = "MenuFileSeparator3";
            this.MenuFileSeparator3.Size = new System.Drawing.Size(235, 6);
            // 
            // MenuFileAppEnd
            // 
            this.MenuFileAppEnd.Name = "MenuFileAppEnd";
            this.MenuFileAppEnd.Size = new System.Drawing.Size(238, 22);
            this.MenuFileAppEnd.Text = "アプリケーションの終了(&X)";
            this.MenuFileAppEnd.Click += new System.EventHandler(this.MenuFileAppEnd_Click);
            // 
            // MenuStripDisplay
            // 
            this.MenuStripDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDispToolBarVisible,
            this.MenuDispStatusBarVisible,
            this.MenuDispSeparator1,
            this.MenuDispBigToolBarVisible,
            this.MenuDispSeparator2,
            this.MenuDispPhotoViewVisible,
            this.MenuDispPhotoBoxTreeViewVisible,
            this.MenuDispSeparator3,
            this.MenuDispMode,
            this.MenuDispMove,
            this.MenuDispSeparator4,
            this.MenuDispPhotoInfo,
            this.MenuDispReferenceDiagram,
            this.MenuDispBaseConstructionInfo,
            this.MenuDispSeparator5,
            this.MenuDispComparison,
            this.MenuDispSeparator6,
            this.MenuDispSlideshow,
            this.MenuDispSeparator7,
            this.MenuDispThumbnailitemChange,
            this.MenuDispListitemChange,
            this.MenuDispCarditemChange,
            this.MenuDispSeparator8,
            this.MenuDispOption});
            this.MenuStripDisplay.Name = "MenuStripDisplay";
            this.MenuStripDisplay.Size = new System.Drawing.Size(58, 20);
            this.MenuStripDisplay.Text = "表示(&V)";
            // 
            // MenuDispToolBarVisible
            // 
            this.MenuDispToolBarVisible.Checked = true;
            this.MenuDispToolBarVisible.CheckOnClick = true;
            this.MenuDispToolBarVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuDispToolBarVisible.Name = "MenuDispToolBarVisible";
            this.MenuDispToolBarVisible.Size = new System.Drawing.Size(229, 22);
            this.MenuDispToolBarVisible.Text = "ツールバー(&T)";
            this.MenuDispToolBarVisible.CheckStateChanged += new System.EventHandler(this.MenuDispToolBarVisible_CheckStateChanged);
            // 
            // MenuDispStatusBarVisible
            // 
            this.MenuDispStatusBarVisible.Checked = true;
            this.MenuDispStatusBarVisible.CheckOnClick = true;
            this.MenuDispStatusBarVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuDispStatusBarVisible.Name = "MenuDispStatusBarVisible";
            this.MenuDispStatusBarVisible.Size = new System.Drawing.Size(229, 22);
            this.MenuDispStatusBarVisible.Text = "ステータスバー(&S)";
            this.MenuDispStatusBarVisible.CheckStateChanged += new System.EventHandler(this.MenuDispStatusBarVisible_CheckStateChanged);
            // 
            // MenuDispSeparator1
            // 
            this.MenuDispSeparator1.Name = "MenuDispSeparator1";
            this.MenuDispSeparator1.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispBigToolBarVisible
            // 
            this.MenuDispBigToolBarVisible.Checked = true;
            this.MenuDispBigToolBarVisible.CheckOnClick = true;
            this.MenuDispBigToolBarVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuDispBigToolBarVisible.Name = "MenuDispBigToolBarVisible";
            this.MenuDispBigToolBarVisible.Size = new System.Drawing.Size(229, 22);
            this.MenuDispBigToolBarVisible.Text = "大きなツールバー(&L)";
            this.MenuDispBigToolBarVisible.CheckStateChanged += new System.EventHandler(this.MenuDispBigToolBarVisible_CheckStateChanged);
            // 
            // MenuDispSeparator2
            // 
            this.MenuDispSeparator2.Name = "MenuDispSeparator2";
            this.MenuDispSeparator2.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispPhotoViewVisible
            // 
            this.MenuDispPhotoViewVisible.CheckOnClick = true;
            this.MenuDispPhotoViewVisible.Name = "MenuDispPhotoViewVisible";
            this.MenuDispPhotoViewVisible.Size = new System.Drawing.Size(229, 22);
            this.MenuDispPhotoViewVisible.Text = "写真表示ビュー(&I)";
            this.MenuDispPhotoViewVisible.CheckStateChanged += new System.EventHandler(this.MenuDispPicViewVisible_CheckStateChanged);
            // 
            // MenuDispPhotoBoxTreeViewVisible
            // 
            this.MenuDispPhotoBoxTreeViewVisible.Checked = true;
            this.MenuDispPhotoBoxTreeViewVisible.CheckOnClick = true;
            this.MenuDispPhotoBoxTreeViewVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuDispPhotoBoxTreeViewVisible.Name = "MenuDispPhotoBoxTreeViewVisible";
            this.MenuDispPhotoBoxTreeViewVisible.Size = new System.Drawing.Size(229, 22);
            this.MenuDispPhotoBoxTreeViewVisible.Text = "写真箱ツリービュー(&K)";
            this.MenuDispPhotoBoxTreeViewVisible.CheckStateChanged += new System.EventHandler(this.MenuDispPicBoxTreeViewVisible_CheckStateChanged);
            // 
            // MenuDispSeparator3
            // 
            this.MenuDispSeparator3.Name = "MenuDispSeparator3";
            this.MenuDispSeparator3.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispMode
            // 
            this.MenuDispMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDispModeFour,
            this.MenuDispModeLarge,
            this.MenuDispModeMedium,
            this.MenuDispModeSmall,
            this.MenuDispModeList,
            this.MenuDispModeCard,
            this.MenuDispModeSeparator1,
            this.MenuDispModeFileList});
            this.MenuDispMode.Name = "MenuDispMode";
            this.MenuDispMode.Size = new System.Drawing.Size(229, 22);
            this.MenuDispMode.Text = "表示モード(&V)";
            // 
            // MenuDispModeFour
            // 
            this.MenuDispModeFour.Name = "MenuDispModeFour";
            this.MenuDispModeFour.ShortcutKeyDisplayString = "Ctrl + 1";
            this.MenuDispModeFour.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)));
            this.MenuDispModeFour.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeFour.Text = "4枚表示(&O)";
            this.MenuDispModeFour.Click += new System.EventHandler(this.DispModeFour_Click);
            // 
            // MenuDispModeLarge
            // 
            this.MenuDispModeLarge.Name = "MenuDispModeLarge";
            this.MenuDispModeLarge.ShortcutKeyDisplayString = "Ctrl + 2";
            this.MenuDispModeLarge.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)));
            this.MenuDispModeLarge.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeLarge.Text = "大(&L)";
            this.MenuDispModeLarge.Click += new System.EventHandler(this.DispModeLarge_Click);
            // 
            // MenuDispModeMedium
            // 
            this.MenuDispModeMedium.Name = "MenuDispModeMedium";
            this.MenuDispModeMedium.ShortcutKeyDisplayString = "Ctrl + 3";
            this.MenuDispModeMedium.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
            | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)));
            this.MenuDispModeMedium.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeMedium.Text = "中(&M)";
            this.MenuDispModeMedium.Click += new System.EventHandler(this.DispModeMedium_Click);
            // 
            // MenuDispModeSmall
            // 
            this.MenuDispModeSmall.Name = "MenuDispModeSmall";
            this.MenuDispModeSmall.ShortcutKeyDisplayString = "";
            this.MenuDispModeSmall.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeSmall.Text = "小(&S)";
            this.MenuDispModeSmall.Click += new System.EventHandler(this.DispModeSmall_Click);
            // 
            // MenuDispModeList
            // 
            this.MenuDispModeList.Name = "MenuDispModeList";
            this.MenuDispModeList.ShortcutKeyDisplayString = "Ctrl + 4";
            this.MenuDispModeList.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)));
            this.MenuDispModeList.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeList.Text = "一覧表示(&D)";
            this.MenuDispModeList.Click += new System.EventHandler(this.DispModeList_Click);
            // 
            // MenuDispModeCard
            // 
            this.MenuDispModeCard.Name = "MenuDispModeCard";
            this.MenuDispModeCard.ShortcutKeyDisplayString = "Ctrl + 5";
            this.MenuDispModeCard.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)));
            this.MenuDispModeCard.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeCard.Text = "カード表示(&C)";
            this.MenuDispModeCard.Click += new System.EventHandler(this.DispModeCard_Click);
            // 
            // MenuDispModeSeparator1
            // 
            this.MenuDispModeSeparator1.Name = "MenuDispModeSeparator1";
            this.MenuDispModeSeparator1.Size = new System.Drawing.Size(212, 6);
            // 
            // MenuDispModeFileList
            // 
            this.MenuDispModeFileList.Name = "MenuDispModeFileList";
            this.MenuDispModeFileList.ShortcutKeyDisplayString = "Ctrl + 6";
            this.MenuDispModeFileList.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)));
            this.MenuDispModeFileList.Size = new System.Drawing.Size(215, 22);
            this.MenuDispModeFileList.Text = "ファイル一覧表示(&F)";
            this.MenuDispModeFileList.Click += new System.EventHandler(this.DispModeFile_Click);
            // 
            // MenuDispMove
            // 
            this.MenuDispMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDispMovePageUp,
            this.MenuDispMovePageDown});
            this.MenuDispMove.Name = "MenuDispMove";
            this.MenuDispMove.Size = new System.Drawing.Size(229, 22);
            this.MenuDispMove.Text = "画面移動(&M)";
            // 
            // MenuDispMovePageUp
            // 
            this.MenuDispMovePageUp.Image = global::PTViewer.Properties.Resources.Up;
            this.MenuDispMovePageUp.Name = "MenuDispMovePageUp";
            this.MenuDispMovePageUp.Size = new System.Drawing.Size(229, 22);
            this.MenuDispMovePageUp.Text = "サムネイル表示のPageUp(&U)";
            this.MenuDispMovePageUp.Click += new System.EventHandler(this.MovePageUp_Click);
            // 
            // MenuDispMovePageDown
            // 
            this.MenuDispMovePageDown.Image = global::PTViewer.Properties.Resources.Down;
            this.MenuDispMovePageDown.Name = "MenuDispMovePageDown";
            this.MenuDispMovePageDown.Size = new System.Drawing.Size(229, 22);
            this.MenuDispMovePageDown.Text = "サムネイル表示のPageDown(&D)";
            this.MenuDispMovePageDown.Click += new System.EventHandler(this.MovePageDown_Click);
            // 
            // MenuDispSeparator4
            // 
            this.MenuDispSeparator4.Name = "MenuDispSeparator4";
            this.MenuDispSeparator4.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispPhotoInfo
            // 
            this.MenuDispPhotoInfo.Image = global::PTViewer.Properties.Resources.Picture;
            this.MenuDispPhotoInfo.Name = "MenuDispPhotoInfo";
            this.MenuDispPhotoInfo.Size = new System.Drawing.Size(229, 22);
            this.MenuDispPhotoInfo.Text = "写真情報(&P)...";
            this.MenuDispPhotoInfo.Click += new System.EventHandler(this.MenuDispPicInfo_Click);
            // 
            // MenuDispReferenceDiagram
            // 
            this.MenuDispReferenceDiagram.Image = global::PTViewer.Properties.Resources.ReferenceDiagram;
            this.MenuDispReferenceDiagram.Name = "MenuDispReferenceDiagram";
            this.MenuDispReferenceDiagram.Size = new System.Drawing.Size(229, 22);
            this.MenuDispReferenceDiagram.Text = "参考図(&D)...";
            this.MenuDispReferenceDiagram.Click += new System.EventHandler(this.SelectReferenceDiagrams_Click);
            // 
            // MenuDispBaseConstructionInfo
            // 
            this.MenuDispBaseConstructionInfo.Image = global::PTViewer.Properties.Resources.BasicInfo;
            this.MenuDispBaseConstructionInfo.Name = "MenuDispBaseConstructionInfo";
            this.MenuDispBaseConstructionInfo.Size = new System.Drawing.Size(229, 22);
            this.MenuDispBaseConstructionInfo.Text = "基礎情報・工事情報(&A)...";
            this.MenuDispBaseConstructionInfo.Click += new System.EventHandler(this.BasicInfo_Click);
            // 
            // MenuDispSeparator5
            // 
            this.MenuDispSeparator5.Name = "MenuDispSeparator5";
            this.MenuDispSeparator5.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispComparison
            // 
            this.MenuDispComparison.Image = global::PTViewer.Properties.Resources.Comparison;
            this.MenuDispComparison.Name = "MenuDispComparison";
            this.MenuDispComparison.Size = new System.Drawing.Size(229, 22);
            this.MenuDispComparison.Text = "写真の比較(&E)...";
            this.MenuDispComparison.Click += new System.EventHandler(this.Comparison_Click);
            // 
            // MenuDispSeparator6
            // 
            this.MenuDispSeparator6.Name = "MenuDispSeparator6";
            this.MenuDispSeparator6.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispSlideshow
            // 
            this.MenuDispSlideshow.Name = "MenuDispSlideshow";
            this.MenuDispSlideshow.Size = new System.Drawing.Size(229, 22);
            this.MenuDispSlideshow.Text = "スライドショー(&H)...";
            this.MenuDispSlideshow.Click += new System.EventHandler(this.MenuDispSlideshow_Click);
            // 
            // MenuDispSeparator7
            // 
            this.MenuDispSeparator7.Name = "MenuDispSeparator7";
            this.MenuDispSeparator7.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispThumbnailitemChange
            // 
            this.MenuDispThumbnailitemChange.Name = "MenuDispThumbnailitemChange";
            this.MenuDispThumbnailitemChange.Size = new System.Drawing.Size(229, 22);
            this.MenuDispThumbnailitemChange.Text = "サムネイルの表示項目変更(&U)...";
            this.MenuDispThumbnailitemChange.Click += new System.EventHandler(this.SelectThumbnailDisplayItems_Click);
            // 
            // MenuDispListitemChange
            // 
            this.MenuDispListitemChange.Name = "MenuDispListitemChange";
            this.MenuDispListitemChange.Size = new System.Drawing.Size(229, 22);
            this.MenuDispListitemChange.Text = "一覧表示項目の選択(&G)...";
            this.MenuDispListitemChange.Click += new System.EventHandler(this.MenuDispListitemChange_Click);
            // 
            // MenuDispCarditemChange
            // 
            this.MenuDispCarditemChange.Name = "MenuDispCarditemChange";
            this.MenuDispCarditemChange.Size = new System.Drawing.Size(229, 22);
            this.MenuDispCarditemChange.Text = "カード表示項目の選択(&C)...";
            this.MenuDispCarditemChange.Click += new System.EventHandler(this.MenuDispCarditemChange_Click);
            // 
            // MenuDispSeparator8
            // 
            this.MenuDispSeparator8.Name = "MenuDispSeparator8";
            this.MenuDispSeparator8.Size = new System.Drawing.Size(226, 6);
            // 
            // MenuDispOption
            // 
            this.MenuDispOption.Name = "MenuDispOption";
            this.MenuDispOption.Size = new System.Drawing.Size(229, 22);
            this.MenuDispOption.Text = "オプション設定(&O)...";
            this.MenuDispOption.Click += new System.EventHandler(this.MenuDispOption_Click);
            // 
            // MenuStripTool
            // 
            this.MenuStripTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuToolCheckAuthenticity});
            this.MenuStripTool.Name = "MenuStripTool";
            this.MenuStripTool.Size = new System.Drawing.Size(60, 20);
            this.MenuStripTool.Text = "ツール(&T)";
            // 
            // MenuToolCheckAuthenticity
            // 
            this.MenuToolCheckAuthenticity.Name = "MenuToolCheckAuthenticity";
            this.MenuToolCheckAuthenticity.Size = new System.Drawing.Size(225, 22);
            this.MenuToolCheckAuthenticity.Text = "工事写真の信憑性チェック(&C)...";
            this.MenuToolCheckAuthenticity.Click += new System.EventHandler(this.MenuToolCheckAuthenticity_Click);
            // 
            // MenuStripHelp
            // 
            this.MenuStripHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuHelpPdfManual,
            this.MenuHelpVersion});
            this.MenuStripHelp.Name = "MenuStripHelp";
            this.MenuStripHelp.Size = new System.Drawing.Size(65, 20);
            this.MenuStripHelp.Text = "ヘルプ(&H)";
            // 
            // MenuHelpPdfManual
            // 
            this.MenuHelpPdfManual.Name = "MenuHelpPdfManual";
            this.MenuHelpPdfManual.Size = new System.Drawing.Size(258, 22);
            this.MenuHelpPdfManual.Text = "PDFマニュアルを開く(&O)...";
            this.MenuHelpPdfManual.Click += new System.EventHandler(this.MenuHelpPdfManual_Click);
            // 
            // MenuHelpVersion
            // 
            this.MenuHelpVersion.Name = "MenuHelpVersion";
            this.MenuHelpVersion.Size = new System.Drawing.Size(258, 22);
            this.MenuHelpVersion.Text = "フォトXMLビューアのバージョン情報(&A)...";
            this.MenuHelpVersion.Click += new System.EventHandler(this.MenuHelpVersion_Click);
            // 
            // ToolStrip
            // 
            this.ToolStrip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ToolStrip.AutoSize = false;
            this.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.ToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsDdbOpen,
            this.TsBInfo,
            this.TsSeparator1,
            this.TsBPrint,
            this.TsSeparator2,
            this.TsDdbDisplay,
            this.TsSeparator3,
            this.TsBUp,
            this.TsBDown,
            this.TsSeparator4,
            this.TsBConfirm,
            this.TsBReferenceDiagram,
            this.TsSeparator5,
            this.TsBComparison,
            this.TsSeparator6,
            this.TsCbTreeDispMode,
            this.TsSeparator7});
            this.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(914, 59);
            this.ToolStrip.TabIndex = 4;
            this.ToolStrip.Text = "toolStrip1";
            // 
            // TsDdbOpen
            // 
            this.TsDdbOpen.AutoSize = false;
            this.TsDdbOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolOpenItemPhotoXml,
            this.ToolOpenItemPhotoFolder});
            this.TsDdbOpen.Image = global::PTViewer.Properties.Resources.FolderOpen;
            this.TsDdbOpen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsDdbOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsDdbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsDdbOpen.Name = "TsDdbOpen";
            this.TsDdbOpen.Size = new System.Drawing.Size(50, 55);
            this.TsDdbOpen.Text = "開く";
            this.TsDdbOpen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsDdbOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // ToolOpenItemPhotoXml
            // 
            this.ToolOpenItemPhotoXml.Name = "ToolOpenItemPhotoXml";
            this.ToolOpenItemPhotoXml.Size = new System.Drawing.Size(316, 22);
            this.ToolOpenItemPhotoXml.Text = "デジタル写真管理基準(PHOTO.XML)を開く(&P)...";
            this.ToolOpenItemPhotoXml.Click += new System.EventHandler(this.OpenPhotoXml_Click);
            // 
            // ToolOpenItemPhotoFolder
            // 
            this.ToolOpenItemPhotoFolder.Name = "ToolOpenItemPhotoFolder";
            this.ToolOpenItemPhotoFolder.Size = new System.Drawing.Size(316, 22);
            this.ToolOpenItemPhotoFolder.Text = "営繕工事(工事写真の撮り方)のフォルダを開く(&E)...";
            this.ToolOpenItemPhotoFolder.Click += new System.EventHandler(this.OpenPhotoFolder_Click);
            // 
            // TsBInfo
            // 
            this.TsBInfo.AutoSize = false;
            this.TsBInfo.Image = global::PTViewer.Properties.Resources.BasicInfo;
            this.TsBInfo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBInfo.Name = "TsBInfo";
            this.TsBInfo.Size = new System.Drawing.Size(50, 55);
            this.TsBInfo.Text = "情報";
            this.TsBInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.TsBInfo.Click += new System.EventHandler(this.BasicInfo_Click);
            // 
            // TsSeparator1
            // 
            this.TsSeparator1.Name = "TsSeparator1";
            this.TsSeparator1.Size = new System.Drawing.Size(6, 59);
            // 
            // TsBPrint
            // 
            this.TsBPrint.AutoSize = false;
            this.TsBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TsBPrint.Image")));
            this.TsBPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBPrint.Name = "TsBPrint";
            this.TsBPrint.Size = new System.Drawing.Size(50, 55);
            this.TsBPrint.Text = "印刷";
            this.TsBPrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // TsSeparator2
            // 
            this.TsSeparator2.Name = "TsSeparator2";
            this.TsSeparator2.Size = new System.Drawing.Size(6, 59);
            // 
            // TsDdbDisplay
            // 
            this.TsDdbDisplay.AutoSize = false;
            this.TsDdbDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolDispFour,
            this.ToolDispLarge,
            this.ToolDispMedium,
            this.ToolDispSmall,
            this.ToolDispList,
            this.ToolDispCard,
            this.ToolDispSeparator1,
            this.ToolDispFileList});
            this.TsDdbDisplay.Image = global::PTViewer.Properties.Resources.List;
            this.TsDdbDisplay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsDdbDisplay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsDdbDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsDdbDisplay.Name = "TsDdbDisplay";
            this.TsDdbDisplay.Size = new System.Drawing.Size(50, 55);
            this.TsDdbDisplay.Text = "表示";
            this.TsDdbDisplay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsDdbDisplay.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // ToolDispFour
            // 
            this.ToolDispFour.Name = "ToolDispFour";
            this.ToolDispFour.ShortcutKeyDisplayString = "Ctrl+1";
            this.ToolDispFour.Size = new System.Drawing.Size(209, 22);
            this.ToolDispFour.Text = "4枚表示(&O)";
            this.ToolDispFour.Click += new System.EventHandler(this.DispModeFour_Click);
            // 
            // ToolDispLarge
            // 
            this.ToolDispLarge.Name = "ToolDispLarge";
            this.ToolDispLarge.ShortcutKeyDisplayString = "Ctrl+2";
            this.ToolDispLarge.Size = new System.Drawing.Size(209, 22);
            this.ToolDispLarge.Text = "大(&L)";
            this.ToolDispLarge.Click += new System.EventHandler(this.DispModeLarge_Click);
            // 
            // ToolDispMedium
            // 
            this.ToolDispMedium.Name = "ToolDispMedium";
            this.ToolDispMedium.ShortcutKeyDisplayString = "Ctrl+3";
            this.ToolDispMedium.Size = new System.Drawing.Size(209, 22);
            this.ToolDispMedium.Text = "中(&M)";
            this.ToolDispMedium.Click += new System.EventHandler(this.DispModeMedium_Click);
            // 
            // ToolDispSmall
            // 
            this.ToolDispSmall.Name = "ToolDispSmall";
            this.ToolDispSmall.ShortcutKeyDisplayString = "";
            this.ToolDispSmall.Size = new System.Drawing.Size(209, 22);
            this.ToolDispSmall.Text = "小(&S)";
            this.ToolDispSmall.Click += new System.EventHandler(this.DispModeSmall_Click);
            // 
            // ToolDispList
            // 
            this.ToolDispList.Name = "ToolDispList";
            this.ToolDispList.ShortcutKeyDisplayString = "Ctrl+4";
            this.ToolDispList.Size = new System.Drawing.Size(209, 22);
            this.ToolDispList.Text = "一覧表示(&D)";
            this.ToolDispList.Click += new System.EventHandler(this.DispModeList_Click);
            // 
            // ToolDispCard
            // 
            this.ToolDispCard.Name = "ToolDispCard";
            this.ToolDispCard.ShortcutKeyDisplayString = "Ctrl+5";
            this.ToolDispCard.Size = new System.Drawing.Size(209, 22);
            this.ToolDispCard.Text = "カード表示(&C)";
            this.ToolDispCard.Click += new System.EventHandler(this.DispModeCard_Click);
            // 
            // ToolDispSeparator1
            // 
            this.ToolDispSeparator1.Name = "ToolDispSeparator1";
            this.ToolDispSeparator1.Size = new System.Drawing.Size(206, 6);
            // 
            // ToolDispFileList
            // 
            this.ToolDispFileList.Name = "ToolDispFileList";
            this.ToolDispFileList.ShortcutKeyDisplayString = "Ctrl+6";
            this.ToolDispFileList.Size = new System.Drawing.Size(209, 22);
            this.ToolDispFileList.Text = "ファイル一覧表示(&F)";
            this.ToolDispFileList.Click += new System.EventHandler(this.DispModeFile_Click);
            // 
            // TsSeparator3
            // 
            this.TsSeparator3.Name = "TsSeparator3";
            this.TsSeparator3.Size = new System.Drawing.Size(6, 59);
            // 
            // TsBUp
            // 
            this.TsBUp.AutoSize = false;
            this.TsBUp.Image = global::PTViewer.Properties.Resources.Up;
            this.TsBUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBUp.Name = "TsBUp";
            this.TsBUp.Size = new System.Drawing.Size(50, 55);
            this.TsBUp.Text = "上へ";
            this.TsBUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBUp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.TsBUp.Click += new System.EventHandler(this.MovePageUp_Click);
            // 
            // TsBDown
            // 
            this.TsBDown.AutoSize = false;
            this.TsBDown.Image = global::PTViewer.Properties.Resources.Down;
            this.TsBDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBDown.Name = "TsBDown";
            this.TsBDown.Size = new System.Drawing.Size(50, 55);
            this.TsBDown.Text = "下へ";
            this.TsBDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBDown.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.TsBDown.Click += new System.EventHandler(this.MovePageDown_Click);
            // 
            // TsSeparator4
            // 
            this.TsSeparator4.Name = "TsSeparator4";
            this.TsSeparator4.Size = new System.Drawing.Size(6, 59);
            // 
            // TsBConfirm
            // 
            this.TsBConfirm.AutoSize = false;
            this.TsBConfirm.Image = global::PTViewer.Properties.Resources.Picture;
            this.TsBConfirm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBConfirm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBConfirm.Name = "TsBConfirm";
            this.TsBConfirm.Size = new System.Drawing.Size(50, 55);
            this.TsBConfirm.Text = "確認";
            this.TsBConfirm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.TsBConfirm.Click += new System.EventHandler(this.MenuDispPicInfo_Click);
            // 
            // TsBReferenceDiagram
            // 
            this.TsBReferenceDiagram.AutoSize = false;
            this.TsBReferenceDiagram.Image = global::PTViewer.Properties.Resources.ReferenceDiagram;
            this.TsBReferenceDiagram.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBReferenceDiagram.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBReferenceDiagram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBReferenceDiagram.Name = "TsBReferenceDiagram";
            this.TsBReferenceDiagram.Size = new System.Drawing.Size(50, 55);
            this.TsBReferenceDiagram.Text = "参考図";
            this.TsBReferenceDiagram.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBReferenceDiagram.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.TsBReferenceDiagram.Click += new System.EventHandler(this.SelectReferenceDiagrams_Click);
            // 
            // TsSeparator5
            // 
            this.TsSeparator5.Name = "TsSeparator5";
            this.TsSeparator5.Size = new System.Drawing.Size(6, 59);
            // 
            // TsBComparison
            // 
            this.TsBComparison.AutoSize = false;
            this.TsBComparison.Image = global::PTViewer.Properties.Resources.Comparison;
            this.TsBComparison.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsBComparison.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsBComparison.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBComparison.Name = "TsBComparison";
            this.TsBComparison.Size = new System.Drawing.Size(50, 55);
            this.TsBComparison.Text = "比較";
            this.TsBComparison.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsBComparison.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.TsBComparison.Click += new System.EventHandler(this.Comparison_Click);
            // 
            // TsSeparator6
            // 
            this.TsSeparator6.Name = "TsSeparator6";
            this.TsSeparator6.Size = new System.Drawing.Size(6, 59);
            // 
            // TsCbTreeDispMode
            // 
            this.TsCbTreeDispMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TsCbTreeDispMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.TsCbTreeDispMode.Items.AddRange(new object[] {
            "全体ツリー表示",
            "メディア内ツリー表示"});
            this.TsCbTreeDispMode.Name = "TsCbTreeDispMode";
            this.TsCbTreeDispMode.Size = new System.Drawing.Size(121, 59);
            this.TsCbTreeDispMode.SelectedIndexChanged += new System.EventHandler(this.TsCbTreeDispMode_SelectedIndexChanged);
            // 
            // TsSeparator7
            // 
            this.TsSeparator7.Name = "TsSeparator7";
            this.TsSeparator7.Size = new System.Drawing.Size(6, 59);
            // 
            // PnlMain
            // 
            this.PnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PnlMain.Controls.Add(this.SplitContainerTopBottom);
            this.PnlMain.Location = new System.Drawing.Point(0, 59);
            this.PnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(914, 402);
            this.PnlMain.TabIndex = 5;
            // 
            // SplitContainerTopBottom
            // 
            this.SplitContainerTopBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.SplitContainerTopBottom.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerTopBottom.Margin = new System.Windows.Forms.Padding(0);
            this.SplitContainerTopBottom.Name = "SplitContainerTopBottom";
            this.SplitContainerTopBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerTopBottom.Panel1
            // 
            this.SplitContainerTopBottom.Panel1.Controls.Add(this.PnlMainTop);
            // 
            // SplitContainerTopBottom.Panel2
            // 
            this.SplitContainerTopBottom.Panel2.Controls.Add(this.PnlMainBottom);
            this.SplitContainerTopBottom.Size = new System.Drawing.Size(914, 402);
            this.SplitContainerTopBottom.SplitterDistance = 195;
            this.SplitContainerTopBottom.TabIndex = 0;            
            // 
            // PnlMainBottom
            // 
            this.PnlMainBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PnlMainBottom.Controls.Add(this.UC_PIP_View);
            this.PnlMainBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMainBottom.Location = new System.Drawing.Point(0, 0);
            this.PnlMainBottom.Name = "PnlMainBottom";
            this.PnlMainBottom.Size = new System.Drawing.Size(914, 203);
            this.PnlMainBottom.TabIndex = 0;
            // 
            // UC_PIP_View
            // 
            this.UC_PIP_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UC_PIP_View.Location = new System.Drawing.Point(0, 0);
            this.UC_PIP_View.Margin = new System.Windows.Forms.Padding(0);
            this.UC_PIP_View.Name = "UC_PIP_View";
            this.UC_PIP_View.Size = new System.Drawing.Size(910, 199);
            this.UC_PIP_View.TabIndex = 0;
            // 
            // TblPnl
            // 
            this.TblPnl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TblPnl.ColumnCount = 1;
            this.TblPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblPnl.Controls.Add(this.StatusStrip, 0, 2);
            this.TblPnl.Controls.Add(this.ToolStrip, 0, 0);
            this.TblPnl.Controls.Add(this.PnlMain, 0, 1);
            this.TblPnl.Location = new System.Drawing.Point(0, 27);
            this.TblPnl.Margin = new System.Windows.Forms.Padding(0);
            this.TblPnl.Name = "TblPnl";
            this.TblPnl.RowCount = 3;
            this.TblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.TblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblPnl.Size = new System.Drawing.Size(914, 481);
            this.TblPnl.TabIndex = 6;
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarLblTotal,
            this.StatusBarLblMiddle,
            this.StatusBarLblSmall});
            this.StatusStrip.Location = new System.Drawing.Point(0, 461);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(914, 20);
            this.StatusStrip.TabIndex = 6;
            this.StatusStrip.Text = "statusStrip1";
            // 
            // StatusBarLblTotal
            // 
            this.StatusBarLblTotal.Name = "StatusBarLblTotal";
            this.StatusBarLblTotal.Size = new System.Drawing.Size(61, 15);
            this.StatusBarLblTotal.Text = "全件　0件";
            // 
            // StatusBarLblMiddle
            // 
            this.StatusBarLblMiddle.Name = "StatusBarLblMiddle";
            this.StatusBarLblMiddle.Size = new System.Drawing.Size(73, 15);
            this.StatusBarLblMiddle.Text = "箱以降　0件";
            // 
            // StatusBarLblSmall
            // 
            this.StatusBarLblSmall.Name = "StatusBarLblSmall";
            this.StatusBarLblSmall.Size = new System.Drawing.Size(62, 15);
            this.StatusBarLblSmall.Text = "レディ　0件";
            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMenuPhotoInfo,
            this.CMenuReferenceDiagram,
            this.CMenuSeparator1,
            this.CMenuComparison,
            this.CMenuSeparator2,
            this.CMenuRightRotation,
            this.CMenuLeftRotation,
            this.CMenuInversion,
            this.CMenuSeparator3,
            this.CMenuCopyPicture,
            this.CMenuJump,
            this.CMenuSeparator4,
            this.CMenuThumbnailitemChange,
            this.CMenuSeparator5,
            this.CMenuProperty,
            this.CMenuSeparator6,
            this.CMenuCheckAuthenticity});
            this.ContextMenuStrip.Name = "ContextMenuStrip";
            this.ContextMenuStrip.Size = new System.Drawing.Size(263, 304);
            // 
            // CMenuPhotoInfo
            // 
            this.CMenuPhotoInfo.Image = global::PTViewer.Properties.Resources.Picture;
            this.CMenuPhotoInfo.Name = "CMenuPhotoInfo";
            this.CMenuPhotoInfo.Size = new System.Drawing.Size(262, 22);
            this.CMenuPhotoInfo.Text = "写真情報(&P)...";
            this.CMenuPhotoInfo.Click += new System.EventHandler(this.MenuDispPicInfo_Click);
            // 
            // CMenuReferenceDiagram
            // 
            this.CMenuReferenceDiagram.Image = global::PTViewer.Properties.Resources.ReferenceDiagram;
            this.CMenuReferenceDiagram.Name = "CMenuReferenceDiagram";
            this.CMenuReferenceDiagram.Size = new System.Drawing.Size(262, 22);
            this.CMenuReferenceDiagram.Text = "参考図(&D)...";
            this.CMenuReferenceDiagram.Click += new System.EventHandler(this.SelectReferenceDiagrams_Click);
            // 
            // CMenuSeparator1
            // 
            this.CMenuSeparator1.Name = "CMenuSeparator1";
            this.CMenuSeparator1.Size = new System.Drawing.Size(259, 6);
            // 
            // CMenuComparison
            // 
            this.CMenuComparison.Image = global::PTViewer.Properties.Resources.Comparison;
            this.CMenuComparison.Name = "CMenuComparison";
            this.CMenuComparison.Size = new System.Drawing.Size(262, 22);
            this.CMenuComparison.Text = "写真の比較(&E)...";
            this.CMenuComparison.Click += new System.EventHandler(this.Comparison_Click);
            // 
            // CMenuSeparator2
            // 
            this.CMenuSeparator2.Name = "CMenuSeparator2";
            this.CMenuSeparator2.Size = new System.Drawing.Size(259, 6);
            // 
            // CMenuRightRotation
            // 
            this.CMenuRightRotation.Name = "CMenuRightRotation";
            this.CMenuRightRotation.Size = new System.Drawing.Size(262, 22);
            this.CMenuRightRotation.Text = "右90度回転(&L)";
            this.CMenuRightRotation.Click += new System.EventHandler(this.CMenuRightRotation_Click);
            // 
            // CMenuLeftRotation
            // 
            this.CMenuLeftRotation.Name = "CMenuLeftRotation";
            this.CMenuLeftRotation.Size = new System.Drawing.Size(262, 22);
            this.CMenuLeftRotation.Text = "左90度回転(&R)";
            this.CMenuLeftRotation.Click += new System.EventHandler(this.CMenuLeftRotation_Click);
            // 
            // CMenuInversion
            // 
            this.CMenuInversion.Name = "CMenuInversion";
            this.CMenuInversion.Size = new System.Drawing.Size(262, 22);
            this.CMenuInversion.Text = "180度回転(&H)";
            this.CMenuInversion.Click += new System.EventHandler(this.CMenuInversion_Click);
            // 
            // CMenuSeparator3
            // 
            this.CMenuSeparator3.Name = "CMenuSeparator3";
            this.CMenuSeparator3.Size = new System.Drawing.Size(259, 6);
            // 
            // CMenuCopyPicture
            // 
            this.CMenuCopyPicture.Name = "CMenuCopyPicture";
            this.CMenuCopyPicture.Size = new System.Drawing.Size(262, 22);
            this.CMenuCopyPicture.Text = "写真を指定フォルダにコピー(&S)...";
            this.CMenuCopyPicture.Click += new System.EventHandler(this.MenuFileCopyPicture_Click);
            // 
            // CMenuJump
            // 
            this.CMenuJump.Name = "CMenuJump";
            this.CMenuJump.Size = new System.Drawing.Size(262, 22);
            this.CMenuJump.Text = "写真が存在する写真箱へジャンプ(&J)";
            this.CMenuJump.Click += new System.EventHandler(this.Jump_Click);
            // 
            // CMenuSeparator4
            // 
            this.CMenuSeparator4.Name = "CMenuSeparator4";
            this.CMenuSeparator4.Size = new System.Drawing.Size(259, 6);
            // 
            // CMenuThumbnailitemChange
            // 
            this.CMenuThumbnailitemChange.Name = "CMenuThumbnailitemChange";
            this.CMenuThumbnailitemChange.Size = new System.Drawing.Size(262, 22);
            this.CMenuThumbnailitemChange.Text = "サムネイルの表示項目変更(&U)...";
            this.CMenuThumbnailitemChange.Click += new System.EventHandler(this.SelectThumbnailDisplayItems_Click);
            // 
            // CMenuSeparator5
            // 
            this.CMenuSeparator5.Name = "CMenuSeparator5";
            this.CMenuSeparator5.Size = new System.Drawing.Size(259, 6);
            // 
            // CMenuProperty
            // 
            this.CMenuProperty.Name = "CMenuProperty";
            this.CMenuProperty.Size = new System.Drawing.Size(262, 22);
            this.CMenuProperty.Text = "プロパティ(&O)...";
            this.CMenuProperty.Click += new System.EventHandler(this.CMenuProperty_Click);
            // 
            // CMenuSeparator6
            // 
            this.CMenuSeparator6.Name = "CMenuSeparator6";
            this.CMenuSeparator6.Size = new System.Drawing.Size(259, 6);
            // 
            // CMenuCheckAuthenticity
            // 
            this.CMenuCheckAuthenticity.Name = "CMenuCheckAuthenticity";
            this.CMenuCheckAuthenticity.Size = new System.Drawing.Size(262, 22);
            this.CMenuCheckAuthenticity.Text = "選択された写真の信憑性をチェック(&C)...";
            this.CMenuCheckAuthenticity.Click += new System.EventHandler(this.CMenuCheckAuthenticity_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 508);
            this.Controls.Add(this.TblPnl);
            this.Controls.Add(this.MenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStrip;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工事名 - アプリ名";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.PnlMainTop.ResumeLayout(false);
            this.SplitContainerLeftRight.Panel1.ResumeLayout(false);
            this.SplitContainerLeftRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerLeftRight)).EndInit();
            this.SplitContainerLeftRight.ResumeLayout(false);
            this.PnlMainTopLeft.ResumeLayout(false);
            this.TabPhotoBoxHierarchy.ResumeLayout(false);
            this.TabPageHierarchyNormal.ResumeLayout(false);
            this.TabPageHierarchyLocation.ResumeLayout(false);
            this.TabPageHierarchyRepresentative.ResumeLayout(false);
            this.PnlMainTopRight.ResumeLayout(false);
            this.MenuStrip.ResumeLayout(false);
            this.MenuStrip.PerformLayout();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.PnlMain.ResumeLayout(false);
            this.SplitContainerTopBottom.Panel1.ResumeLayout(false);
            this.SplitContainerTopBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTopBottom)).EndInit();
            this.SplitContainerTopBottom.ResumeLayout(false);
            this.PnlMainBottom.ResumeLayout(false);
            this.TblPnl.ResumeLayout(false);
            this.TblPnl.PerformLayout();
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
