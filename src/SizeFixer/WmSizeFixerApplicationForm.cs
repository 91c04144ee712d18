/*
 * Main MDI window of the image resizing program: it builds the menus, the navigator picture box,
 * two preset combo boxes and the parameter tab pages, and passes many user actions to Module
 * functions together with the controller pointer held by mainInterfaceControllerWrapper. The
 * controller drives the form back through public setters that take integer enumerations, which the
 * GetXForEnumeration helpers map to concrete controls, menu items and tab pages. The crop,
 * processing queue and original image information windows are created on first use and owned by
 * this form. The File menu also holds a recent documents list between its exit separator and Exit,
 * and the Batched images menu lists the open images by index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualC;
using std;

namespace SizeFixer
{
	internal unsafe partial class WmSizeFixerApplicationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel navandParamPanel;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFileOpenItem;
		private System.Windows.Forms.PictureBox wNavigatorControlPictureBox;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuViewCloseAllItem;
		/// <summary>
		/// Cleared by the first Resize or Move after Load, so the cascade layout in
		/// WmSizeFixerApplicationForm_Resize runs only once.
		/// </summary>
		private bool firstTimeThroughAdjustment = true;
		private System.Windows.Forms.ContextMenu navigatorContextMenu;
		private System.Windows.Forms.MenuItem navContextAddViewItem;
		private System.Windows.Forms.MenuItem navContextRemoveViewItem;
		private System.Windows.Forms.ToolTip mainFormTooltip;
		private System.Windows.Forms.MenuItem menuFileExitItem;
		private System.Windows.Forms.Panel batchModelUnderlyingPanel;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuViewHideAllItem;
		private System.Windows.Forms.MenuItem menuViewShowAllItem;
		private System.Windows.Forms.MenuItem menuHelpAboutSizeFixerItem;
		private System.Windows.Forms.TabPage outputImageSizeTabPage;
		private WmResizableControlContainerPanel dropDownParameterPanelContainer;
		private System.Windows.Forms.TabPage superResolutionTabPage;
		private System.Windows.Forms.TabPage usmTabPage;
		private System.Windows.Forms.TabPage edgeEnhancementTabPage;
		private System.Windows.Forms.Button temporaryStartButton;
		private System.Windows.Forms.ComboBox parameterPresetComboBox;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.TabControl parametersTab;
		private System.Windows.Forms.TabPage saveOptionsTabPage;
		private System.Windows.Forms.Label parameterPresetLabel;
		private System.Windows.Forms.MenuItem fileMenuTopLevel;
		private System.Windows.Forms.MenuItem processingMenuTopLevel;
		private System.Windows.Forms.MenuItem viewsMenuTopLevel;
		private System.Windows.Forms.MenuItem helpMenuTopLevel;
		private System.Windows.Forms.MenuItem menuFileCloseItem;
		private System.Windows.Forms.MenuItem menuFileRemoveMultipleItem;
		private System.Windows.Forms.MenuItem menuProcessingShowWindowItem;
		private System.Windows.Forms.MenuItem menuProcessingProcessThisImageItem;
		private System.Windows.Forms.MenuItem menuProcessingProcessAllSeenImagesItem;
		private System.Windows.Forms.MenuItem menuProcessingProcessAllImagesImagesItem;
		private System.Windows.Forms.MenuItem fileMenuExitSeparator;
		private System.Windows.Forms.MenuItem menuViewTileHorizontalItem;
		private System.Windows.Forms.MenuItem menuViewTileVerticalItem;
		private System.Windows.Forms.MenuItem menuViewCascadeItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuFileAddDirectoryItem;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.Button showOriginalImageInformationButton;
		private System.Windows.Forms.MenuItem settingsMenuTopLevel;
		private System.Windows.Forms.MenuItem menuSettingsToggleFontSizeItem;
		private System.Windows.Forms.MenuItem batchedImagesMenuTopLevel;
		private System.Windows.Forms.Label outputSizePresetLabel;
		private System.Windows.Forms.ComboBox outputSizePresetComboBox;
		private System.Windows.Forms.MenuItem menuProcessingStopProcessingItem;
		private System.Windows.Forms.MenuItem menuHelpRegister;
		private System.Windows.Forms.MenuItem menuHelpUserGuideItem;

		private System.Windows.Forms.MenuItem menuHelpBuySLR;
		private System.Windows.Forms.MenuItem menuHelpHomepage;
		private System.Windows.Forms.MenuItem menuHelpBuyXL;
		private System.Windows.Forms.MenuItem helpMenuSeparatorBar1;
		private System.Windows.Forms.MenuItem helpMenuSeparatorBar2;
		private System.Windows.Forms.MenuItem menuHelpBuyHome;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// These three helper windows stay null until their getters first create them, and the
		/// Close methods set them back to null.
		/// </summary>
		private WmProcessingListForm myProcessingListForm;
		private WmCropForm myCropForm;
		private WmOriginalImageInformationForm myOriginalImageInfoForm;
		/// <summary>
		/// Created in the constructor after InitializeComponent. Its Get() result, cast to the
		/// controller pointer, is passed to most Module calls in this form, and it is disposed
		/// together with the form's components.
		/// </summary>
		private WmMainInterfaceControllerWrapper mainInterfaceControllerWrapper;
		
		/// <summary>
		/// Set in picture box coordinates each time the navigator context menu pops up, and read
		/// back by GetContextMenuInitialClickPoint.
		/// </summary>
		private Point contextMenuInitialClickPoint;

		/// <summary>
		/// Set by the Load handler; until then the Resize and Move handlers do nothing.
		/// </summary>
		private bool loaded;
		
		public WmSizeFixerApplicationForm()
		{
			// Controls must exist before the wrapper is built, and the preset handlers are
			// attached last because they dereference the wrapper.
			InitializeComponent();
			mainInterfaceControllerWrapper = new WmMainInterfaceControllerWrapper(this);
			InitializePresetComboboxEventHandlers();
		}

		protected override void Dispose(bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				// This runs only on the disposing path, after the designer components are
				// released.
				mainInterfaceControllerWrapper.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and lays out all controls. The left panel is 320 wide and the right batch panel
		/// 96, the toolbar stays hidden, and the form is an MDI container that accepts drops. The
		/// tab pages get TabIndex 0 to 4, which GetTabPageForEnumeration looks up. The position of
		/// fileMenuExitSeparator before Exit is what the recent documents code counts from.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WmSizeFixerApplicationForm));
			this.navandParamPanel = new System.Windows.Forms.Panel();
			this.showOriginalImageInformationButton = new System.Windows.Forms.Button();
			this.parameterPresetLabel = new System.Windows.Forms.Label();
			this.parameterPresetComboBox = new System.Windows.Forms.ComboBox();
			this.temporaryStartButton = new System.Windows.Forms.Button();
			this.parametersTab = new System.Windows.Forms.TabControl();
			this.outputImageSizeTabPage = new System.Windows.Forms.TabPage();
			this.superResolutionTabPage = new System.Windows.Forms.TabPage();
			this.usmTabPage = new System.Windows.Forms.TabPage();
			this.edgeEnhancementTabPage = new System.Windows.Forms.TabPage();
			this.saveOptionsTabPage = new System.Windows.Forms.TabPage();
			this.wNavigatorControlPictureBox = new System.Windows.Forms.PictureBox();
			this.navigatorContextMenu = new System.Windows.Forms.ContextMenu();
			this.navContextAddViewItem = new System.Windows.Forms.MenuItem();
			this.navContextRemoveViewItem = new System.Windows.Forms.MenuItem();
			this.outputSizePresetLabel = new System.Windows.Forms.Label();
			this.outputSizePresetComboBox = new System.Windows.Forms.ComboBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuTopLevel = new System.Windows.Forms.MenuItem();
			this.menuFileOpenItem = new System.Windows.Forms.MenuItem();
			this.menuFileCloseItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuFileAddDirectoryItem = new System.Windows.Forms.MenuItem();
			this.menuFileRemoveMultipleItem = new System.Windows.Forms.MenuItem();
			this.fileMenuExitSeparator = new System.Windows.Forms.MenuItem();
			this.menuFileExitItem = new System.Windows.Forms.MenuItem();
			this.processingMenuTopLevel = new System.Windows.Forms.MenuItem();
			this.menuProcessingProcessThisImageItem = new System.Windows.Forms.MenuItem();
			this.menuProcessingStopProcessingItem = new System.Windows.Forms.MenuItem();
			this.menuProcessingProcessAllSeenImagesItem = new System.Windows.Forms.MenuItem();
			this.menuProcessingProcessAllImagesImagesItem = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuProcessingShowWindowItem = new System.Windows.Forms.MenuItem();
			this.batchedImagesMenuTopLevel = new System.Windows.Forms.MenuItem();
			this.viewsMenuTopLevel = new System.Windows.Forms.MenuItem();
			this.menuViewTileHorizontalItem = new System.Windows.Forms.MenuItem();
			this.menuViewTileVerticalItem = new System.Windows.Forms.MenuItem();
			this.menuViewCascadeItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuViewShowAllItem = new System.Windows.Forms.MenuItem();
			this.menuViewHideAllItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuViewCloseAllItem = new System.Windows.Forms.MenuItem();
			this.settingsMenuTopLevel = new System.Windows.Forms.MenuItem();
			this.menuSettingsToggleFontSizeItem = new System.Windows.Forms.MenuItem();
			this.helpMenuTopLevel = new System.Windows.Forms.MenuItem();
			this.menuHelpAboutSizeFixerItem = new System.Windows.Forms.MenuItem();
			this.menuHelpUserGuideItem = new System.Windows.Forms.MenuItem();
			this.helpMenuSeparatorBar1 = new System.Windows.Forms.MenuItem();
			this.menuHelpHomepage = new System.Windows.Forms.MenuItem();
			this.helpMenuSeparatorBar2 = new System.Windows.Forms.MenuItem();
			this.menuHelpRegister = new System.Windows.Forms.MenuItem();
			this.menuHelpBuyHome = new System.Windows.Forms.MenuItem();
			this.menuHelpBuySLR = new System.Windows.Forms.MenuItem();
			this.menuHelpBuyXL = new System.Windows.Forms.MenuItem();
			this.mainFormTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.batchModelUnderlyingPanel = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.navandParamPanel.SuspendLayout();
			this.parametersTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// navandParamPanel
			// 
			this.navandParamPanel.Controls.Add(this.showOriginalImageInformationButton);
			this.navandParamPanel.Controls.Add(this.parameterPresetLabel);
			this.navandParamPanel.Controls.Add(this.parameterPresetComboBox);
			this.navandParamPanel.Controls.Add(this.temporaryStartButton);
			this.navandParamPanel.Controls.Add(this.parametersTab);
			this.navandParamPanel.Controls.Add(this.wNavigatorControlPictureBox);
			this.navandParamPanel.Controls.Add(this.outputSizePresetLabel);
			this.navandParamPanel.Controls.Add(this.outputSizePresetComboBox);
			this.navandParamPanel.Dock = DockStyle.Left;
			this.navandParamPanel.Location = new Point(0, 0);
			this.navandParamPanel.Name = "navandParamPanel";
			this.navandParamPanel.Size = new Size(320, 653);
			this.navandParamPanel.TabIndex = 0;
			// 
			// showOriginalImageInformationButton
			// 
			this.showOriginalImageInformationButton.Image = (System.Drawing.Image)(resources.GetObject("showOriginalImageInformationButton.Image"));
			this.showOriginalImageInformationButton.Location = new Point(272, 184);
			this.showOriginalImageInformationButton.Name = "showOriginalImageInformationButton";
			this.showOriginalImageInformationButton.Size = new Size(40, 32);
			this.showOriginalImageInformationButton.TabIndex = 5;
			this.showOriginalImageInformationButton.Click += new System.EventHandler(this.showOriginalImageInformationButton_Click);
			// 
			// parameterPresetLabel
			// 
			this.parameterPresetLabel.Location = new Point(24, 250);
			this.parameterPresetLabel.Name = "parameterPresetLabel";
			this.parameterPresetLabel.Size = new Size(104, 16);
			this.parameterPresetLabel.TabIndex = 4;
			this.parameterPresetLabel.Text = "Preset parameters:";
			// 
			// parameterPresetComboBox
			// 
			this.parameterPresetComboBox.Location = new Point(144, 248);
			this.parameterPresetComboBox.MaxDropDownItems = 12;
			this.parameterPresetComboBox.Name = "parameterPresetComboBox";
			this.parameterPresetComboBox.Size = new Size(144, 21);
			this.parameterPresetComboBox.TabIndex = 3;
			// 
			// temporaryStartButton
			// 
			this.temporaryStartButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.temporaryStartButton.BackColor = System.Drawing.Color.LightSalmon;
			this.temporaryStartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.temporaryStartButton.ForeColor = System.Drawing.Color.Black;
			this.temporaryStartButton.Location = new Point(16, 624);
			this.temporaryStartButton.Name = "temporaryStartButton";
			this.temporaryStartButton.Size = new Size(280, 24);
			this.temporaryStartButton.TabIndex = 2;
			this.temporaryStartButton.Text = "Process and Save this image ";
			this.temporaryStartButton.Click += new System.EventHandler(this.temporaryStartButton_Click);
			// 
			// parametersTab
			// 
			this.parametersTab.Anchor = (((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.parametersTab.Controls.Add(this.outputImageSizeTabPage);
			this.parametersTab.Controls.Add(this.superResolutionTabPage);
			this.parametersTab.Controls.Add(this.usmTabPage);
			this.parametersTab.Controls.Add(this.edgeEnhancementTabPage);
			this.parametersTab.Controls.Add(this.saveOptionsTabPage);
			this.parametersTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.parametersTab.HotTrack = true;
			this.parametersTab.ItemSize = new Size(44, 18);
			this.parametersTab.Location = new Point(8, 272);
			this.parametersTab.Name = "parametersTab";
			this.parametersTab.Padding = new Point(8, 3);
			this.parametersTab.SelectedIndex = 0;
			this.parametersTab.Size = new Size(304, 256);
			this.parametersTab.TabIndex = 1;
			// 
			// outputImageSizeTabPage
			// 
			this.outputImageSizeTabPage.AutoScroll = true;
			this.outputImageSizeTabPage.Location = new Point(4, 22);
			this.outputImageSizeTabPage.Name = "outputImageSizeTabPage";
			this.outputImageSizeTabPage.RightToLeft = RightToLeft.No;
			this.outputImageSizeTabPage.Size = new Size(296, 230);
			this.outputImageSizeTabPage.TabIndex = 0;
			this.outputImageSizeTabPage.Text = "Size";
			// 
			// superResolutionTabPage
			// 
			this.superResolutionTabPage.AutoScroll = true;
			this.superResolutionTabPage.Location = new Point(4, 22);
			this.superResolutionTabPage.Name = "superResolutionTabPage";
			this.superResolutionTabPage.Size = new Size(296, 230);
			this.superResolutionTabPage.TabIndex = 1;
			this.superResolutionTabPage.Text = "Super resolution";
			// 
			// usmTabPage
			// 
			this.usmTabPage.AutoScroll = true;
			this.usmTabPage.Location = new Point(4, 22);
			this.usmTabPage.Name = "usmTabPage";
			this.usmTabPage.Size = new Size(296, 230);
			this.usmTabPage.TabIndex = 2;
			this.usmTabPage.Text = "USM+  ";
			// 
			// edgeEnhancementTabPage
			// 
			this.edgeEnhancementTabPage.AutoScroll = true;
			this.edgeEnhancementTabPage.Location = new Point(4, 22);
			this.edgeEnhancementTabPage.Name = "edgeEnhancementTabPage";
			this.edgeEnhancementTabPage.Size = new Size(296, 230);
			this.edgeEnhancementTabPage.TabIndex = 3;
			this.edgeEnhancementTabPage.Text = "Edges + ";
			// 
			// saveOptionsTabPage
			// 
			this.saveOptionsTabPage.AutoScroll = true;
			this.saveOptionsTabPage.Location = new Point(4, 22);
			this.saveOptionsTabPage.Name = "saveOptionsTabPage";
			this.saveOptionsTabPage.Size = new Size(296, 230);
			this.saveOptionsTabPage.TabIndex = 4;
			this.saveOptionsTabPage.Text = "Output";
			// 
			// wNavigatorControlPictureBox
			// 
			this.wNavigatorControlPictureBox.ContextMenu = this.navigatorContextMenu;
			this.wNavigatorControlPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.wNavigatorControlPictureBox.Location = new Point(24, 8);
			this.wNavigatorControlPictureBox.Name = "wNavigatorControlPictureBox";
			this.wNavigatorControlPictureBox.Size = new Size(272, 208);
			this.wNavigatorControlPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			this.wNavigatorControlPictureBox.TabIndex = 0;
			this.wNavigatorControlPictureBox.TabStop = false;
			this.wNavigatorControlPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.navigatorWindow_Paint);
			this.wNavigatorControlPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.navigatorWindow_MouseUp);
			this.wNavigatorControlPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.navigatorWindow_MouseMove);
			this.wNavigatorControlPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.navigatorWindow_MouseDown);
			// 
			// navigatorContextMenu
			// 
			this.navigatorContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.navContextAddViewItem
					, this.navContextRemoveViewItem});
			this.navigatorContextMenu.Popup += new System.EventHandler(this.navigatorContextMenu_Popup);
			// 
			// navContextAddViewItem
			// 
			this.navContextAddViewItem.Index = 0;
			this.navContextAddViewItem.Text = "&Add view";
			this.navContextAddViewItem.Click += new System.EventHandler(this.navContextAddViewItem_Click);
			// 
			// navContextRemoveViewItem
			// 
			this.navContextRemoveViewItem.Index = 1;
			this.navContextRemoveViewItem.Text = "&Remove view";
			this.navContextRemoveViewItem.Click += new System.EventHandler(this.navContextRemoveViewItem_Click);
			// 
			// outputSizePresetLabel
			// 
			this.outputSizePresetLabel.Location = new Point(24, 224);
			this.outputSizePresetLabel.Name = "outputSizePresetLabel";
			this.outputSizePresetLabel.Size = new Size(104, 16);
			this.outputSizePresetLabel.TabIndex = 4;
			this.outputSizePresetLabel.Text = "Preset output sizes:";
			// 
			// outputSizePresetComboBox
			// 
			this.outputSizePresetComboBox.Location = new Point(144, 222);
			this.outputSizePresetComboBox.MaxDropDownItems = 12;
			this.outputSizePresetComboBox.Name = "outputSizePresetComboBox";
			this.outputSizePresetComboBox.Size = new Size(144, 21);
			this.outputSizePresetComboBox.TabIndex = 3;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.fileMenuTopLevel
					, this.processingMenuTopLevel
					, this.batchedImagesMenuTopLevel
					, this.viewsMenuTopLevel
					, this.settingsMenuTopLevel
					, this.helpMenuTopLevel});
			// 
			// fileMenuTopLevel
			// 
			this.fileMenuTopLevel.Index = 0;
			this.fileMenuTopLevel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuFileOpenItem
					, this.menuFileCloseItem
					, this.menuItem1
					, this.menuFileAddDirectoryItem
					, this.menuFileRemoveMultipleItem
					, this.fileMenuExitSeparator
					, this.menuFileExitItem});
			this.fileMenuTopLevel.Text = "&File";
			this.fileMenuTopLevel.Popup += new System.EventHandler(this.fileMenuTopLevel_Popup);
			// 
			// menuFileOpenItem
			// 
			this.menuFileOpenItem.Index = 0;
			this.menuFileOpenItem.Text = "&Open";
			this.menuFileOpenItem.Click += new System.EventHandler(this.menuFileOpenItem_Click);
			// 
			// menuFileCloseItem
			// 
			this.menuFileCloseItem.Index = 1;
			this.menuFileCloseItem.Text = "&Close";
			this.menuFileCloseItem.Click += new System.EventHandler(this.menuFileCloseItem_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// menuFileAddDirectoryItem
			// 
			this.menuFileAddDirectoryItem.Index = 3;
			this.menuFileAddDirectoryItem.Text = "Add all files in a &directory";
			this.menuFileAddDirectoryItem.Click += new System.EventHandler(this.menuFileAddDirectoryItem_Click);
			// 
			// menuFileRemoveMultipleItem
			// 
			this.menuFileRemoveMultipleItem.Index = 4;
			this.menuFileRemoveMultipleItem.Text = "&Remove multiple images";
			this.menuFileRemoveMultipleItem.Click += new System.EventHandler(this.menuFileRemoveMultipleItem_Click);
			// 
			// fileMenuExitSeparator
			// 
			this.fileMenuExitSeparator.Index = 5;
			this.fileMenuExitSeparator.Text = "-";
			// 
			// menuFileExitItem
			// 
			this.menuFileExitItem.Index = 6;
			this.menuFileExitItem.Text = "E&xit";
			this.menuFileExitItem.Click += new System.EventHandler(this.menuFileExitItem_Click);
			// 
			// processingMenuTopLevel
			// 
			this.processingMenuTopLevel.Index = 1;
			this.processingMenuTopLevel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuProcessingProcessThisImageItem
					, this.menuProcessingStopProcessingItem
					, this.menuProcessingProcessAllSeenImagesItem
					, this.menuProcessingProcessAllImagesImagesItem
					, this.menuItem11
					, this.menuProcessingShowWindowItem});
			this.processingMenuTopLevel.Text = "P&rocessing";
			this.processingMenuTopLevel.Popup += new System.EventHandler(this.processingMenuTopLevel_Popup);
			// 
			// menuProcessingProcessThisImageItem
			// 
			this.menuProcessingProcessThisImageItem.Index = 0;
			this.menuProcessingProcessThisImageItem.Text = "Process and Save &THIS image";
			this.menuProcessingProcessThisImageItem.Click += new System.EventHandler(this.menuProcessingProcessThisImageItem_Click);
			// 
			// menuProcessingStopProcessingItem
			// 
			this.menuProcessingStopProcessingItem.Index = 1;
			this.menuProcessingStopProcessingItem.Text = "S&top processing";
			this.menuProcessingStopProcessingItem.Click += new System.EventHandler(this.menuProcessingStopProcessingItem_Click);
			// 
			// menuProcessingProcessAllSeenImagesItem
			// 
			this.menuProcessingProcessAllSeenImagesItem.Index = 2;
			this.menuProcessingProcessAllSeenImagesItem.Text = "Process all S&EEN images";
			this.menuProcessingProcessAllSeenImagesItem.Click += new System.EventHandler(this.menuProcessingProcessAllSeenImagesItem_Click);
			// 
			// menuProcessingProcessAllImagesImagesItem
			// 
			this.menuProcessingProcessAllImagesImagesItem.Index = 3;
			this.menuProcessingProcessAllImagesImagesItem.Text = "Process &ALL images";
			this.menuProcessingProcessAllImagesImagesItem.Click += new System.EventHandler(this.menuProcessingProcessAllImagesImagesItem_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 4;
			this.menuItem11.Text = "-";
			// 
			// menuProcessingShowWindowItem
			// 
			this.menuProcessingShowWindowItem.Index = 5;
			this.menuProcessingShowWindowItem.Text = "&Show processing queue";
			this.menuProcessingShowWindowItem.Click += new System.EventHandler(this.menuProcessingToggleShowWindow_Click);
			// 
			// batchedImagesMenuTopLevel
			// 
			this.batchedImagesMenuTopLevel.Index = 2;
			this.batchedImagesMenuTopLevel.Text = "&Batched images";
			// 
			// viewsMenuTopLevel
			// 
			this.viewsMenuTopLevel.Index = 3;
			this.viewsMenuTopLevel.MdiList = true;
			this.viewsMenuTopLevel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuViewTileHorizontalItem
					, this.menuViewTileVerticalItem
					, this.menuViewCascadeItem
					, this.menuItem4
					, this.menuViewShowAllItem
					, this.menuViewHideAllItem
					, this.menuItem3
					, this.menuViewCloseAllItem});
			this.viewsMenuTopLevel.Text = "&Views";
			this.viewsMenuTopLevel.Popup += new System.EventHandler(this.viewsMenuTopLevel_Popup);
			// 
			// menuViewTileHorizontalItem
			// 
			this.menuViewTileHorizontalItem.Index = 0;
			this.menuViewTileHorizontalItem.Text = "Tile &Horizontal";
			this.menuViewTileHorizontalItem.Click += new System.EventHandler(this.menuViewLayoutItem_Click);
			// 
			// menuViewTileVerticalItem
			// 
			this.menuViewTileVerticalItem.Index = 1;
			this.menuViewTileVerticalItem.Text = "Tile &Vertical";
			this.menuViewTileVerticalItem.Click += new System.EventHandler(this.menuViewLayoutItem_Click);
			// 
			// menuViewCascadeItem
			// 
			this.menuViewCascadeItem.Index = 2;
			this.menuViewCascadeItem.Text = "&Cascade";
			this.menuViewCascadeItem.Click += new System.EventHandler(this.menuViewLayoutItem_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// menuViewShowAllItem
			// 
			this.menuViewShowAllItem.Index = 4;
			this.menuViewShowAllItem.Text = "&Show All";
			this.menuViewShowAllItem.Click += new System.EventHandler(this.menuViewShowAllItem_Click);
			// 
			// menuViewHideAllItem
			// 
			this.menuViewHideAllItem.Index = 5;
			this.menuViewHideAllItem.Text = "&Hide All";
			this.menuViewHideAllItem.Click += new System.EventHandler(this.menuViewHideAllItem_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 6;
			this.menuItem3.Text = "-";
			// 
			// menuViewCloseAllItem
			// 
			this.menuViewCloseAllItem.Index = 7;
			this.menuViewCloseAllItem.Text = "&Close All";
			this.menuViewCloseAllItem.Click += new System.EventHandler(this.menuViewCloseAllItem_Click);
			// 
			// settingsMenuTopLevel
			// 
			this.settingsMenuTopLevel.Index = 4;
			this.settingsMenuTopLevel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuSettingsToggleFontSizeItem});
			this.settingsMenuTopLevel.Text = "&Settings";
			this.settingsMenuTopLevel.Popup += new System.EventHandler(this.settingsMenuTopLevel_Popup);
			// 
			// menuSettingsToggleFontSizeItem
			// 
			this.menuSettingsToggleFontSizeItem.Index = 0;
			this.menuSettingsToggleFontSizeItem.Text = "&Use small fonts";
			this.menuSettingsToggleFontSizeItem.Click += new System.EventHandler(this.menuSettingsToggleFontSizeItem_Click);
			// 
			// helpMenuTopLevel
			// 
			this.helpMenuTopLevel.Index = 5;
			this.helpMenuTopLevel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuHelpAboutSizeFixerItem
					, this.menuHelpUserGuideItem
					, this.helpMenuSeparatorBar1
					, this.menuHelpHomepage
					, this.helpMenuSeparatorBar2
					, this.menuHelpRegister
					, this.menuHelpBuyHome
					, this.menuHelpBuySLR
					, this.menuHelpBuyXL});
			this.helpMenuTopLevel.Text = "&Help";
			// 
			// menuHelpAboutSizeFixerItem
			// 
			this.menuHelpAboutSizeFixerItem.Index = 0;
			this.menuHelpAboutSizeFixerItem.Text = "&About SizeFixer...";
			this.menuHelpAboutSizeFixerItem.Click += new System.EventHandler(this.menuHelpAboutSizeFixerItem_Click);
			// 
			// menuHelpUserGuideItem
			// 
			this.menuHelpUserGuideItem.Index = 1;
			this.menuHelpUserGuideItem.Text = "User Guide";
			this.menuHelpUserGuideItem.Click += new System.EventHandler(this.menuHelpUserGuideItem_Click);
			// 
			// helpMenuSeparatorBar1
			// 
			this.helpMenuSeparatorBar1.Index = 2;
			this.helpMenuSeparatorBar1.Text = "-";
			// 
			// menuHelpHomepage
			// 
			this.menuHelpHomepage.Index = 3;
			this.menuHelpHomepage.Text = "Go to ZenviTia.com...";
			this.menuHelpHomepage.Click += new System.EventHandler(this.menuHelpHomepage_Click);
			// 
			// helpMenuSeparatorBar2
			// 
			this.helpMenuSeparatorBar2.Index = 4;
			this.helpMenuSeparatorBar2.Text = "-";
			// 
			// menuHelpRegister
			// 
			this.menuHelpRegister.Index = 5;
			this.menuHelpRegister.Text = "Register...";
			this.menuHelpRegister.Click += new System.EventHandler(this.menuHelpRegister_Click);
			// 
			// menuHelpBuyHome
			// 
			this.menuHelpBuyHome.Index = 6;
			this.menuHelpBuyHome.Text = "Buy SizeFixer Home...";
			this.menuHelpBuyHome.Click += new System.EventHandler(this.menuHelpBuyHome_Click);
			// 
			// menuHelpBuySLR
			// 
			this.menuHelpBuySLR.Index = 7;
			this.menuHelpBuySLR.Text = "Buy SizeFixer SLR...";
			this.menuHelpBuySLR.Click += new System.EventHandler(this.menuHelpBuySLR_Click);
			// 
			// menuHelpBuyXL
			// 
			this.menuHelpBuyXL.Index = 8;
			this.menuHelpBuyXL.Text = "Buy SizeFixer XL...";
			this.menuHelpBuyXL.Click += new System.EventHandler(this.menuHelpBuyXL_Click);
			// 
			// mainFormTooltip
			// 
			this.mainFormTooltip.AutomaticDelay = 200;
			this.mainFormTooltip.AutoPopDelay = 5000;
			this.mainFormTooltip.InitialDelay = 200;
			this.mainFormTooltip.ReshowDelay = 40;
			// 
			// batchModelUnderlyingPanel
			// 
			this.batchModelUnderlyingPanel.AutoScroll = true;
			this.batchModelUnderlyingPanel.Dock = DockStyle.Right;
			this.batchModelUnderlyingPanel.Location = new Point(932, 0);
			this.batchModelUnderlyingPanel.Name = "batchModelUnderlyingPanel";
			this.batchModelUnderlyingPanel.Size = new Size(96, 653);
			this.batchModelUnderlyingPanel.TabIndex = 0;
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.toolBarButton1
					, this.toolBarButton2
					, this.toolBarButton3
					, this.toolBarButton4});
			this.toolBar1.ButtonSize = new Size(140, 22);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new Point(320, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new Size(612, 28);
			this.toolBar1.TabIndex = 2;
			this.toolBar1.TextAlign = ToolBarTextAlign.Right;
			this.toolBar1.Visible = false;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = ToolBarButtonStyle.Separator;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Text = "Process me";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = ToolBarButtonStyle.Separator;
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Text = "Process all";
			// 
			// WmSizeFixerApplicationForm
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(1028, 653);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.batchModelUnderlyingPanel);
			this.Controls.Add(this.navandParamPanel);
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu1;
			this.Name = "WmSizeFixerApplicationForm";
			this.Text = "SizeFixer";
			this.WindowState = FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.WmSizeFixerApplicationForm_Resize);
			this.Load += new System.EventHandler(this.WmSizeFixerApplicationForm_Load);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.WmSizeFixerApplicationForm_DragOver);
			this.Move += new System.EventHandler(this.WmSizeFixerApplicationForm_Move);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WmSizeFixerApplicationForm_DragDrop);
			this.navandParamPanel.ResumeLayout(false);
			this.parametersTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		public void ActivateAndShowMDIChild(Form form, bool maximize)
		{
			// Acts only when form is one of this window's MDI children and is not already active;
			// any other form is ignored.
			if((this.ActiveMdiChild != form) && (((IList)MdiChildren).Contains(form)))
			{
				// When the current child is maximized, it is restored before the switch and the
				// newly active child is maximized afterwards, so the maximized look carries over
				// to the form being activated.
				bool maximizing = ((this.ActiveMdiChild != null) && (this.ActiveMdiChild.WindowState == FormWindowState.Maximized));
				
				if(maximizing)
				{
					this.ActiveMdiChild.WindowState = FormWindowState.Normal;
				}
				
				this.ActivateMdiChild(form);
				
				if(maximizing)
				{
					this.ActiveMdiChild.WindowState = FormWindowState.Maximized;
				}
			}
		}
		
		public Size EstimateAreaAvailableAsImageViewParent()
		{
			// Estimates from the outer window size, not the client size. Example: Size width 1028
			// with a visible 96 wide right panel gives 1028 - 96 - 320 - 20 = 592. A height of 653
			// gives 603.
			int leftPanelWidth = this.navandParamPanel.Size.Width;
			
			int rightPanelWidth;
			
			if(this.batchModelUnderlyingPanel.Visible)
			{
				rightPanelWidth = this.batchModelUnderlyingPanel.Size.Width;
			}
			else
			{
				rightPanelWidth = 0;
			}
			
			return new Size(this.Size.Width - rightPanelWidth - leftPanelWidth - 20, this.Size.Height - 50);
		}
		
		public void SetDefaultParameterSets()
		{
			// Clearing both selections first makes the assignments below change the index, so
			// SelectedIndexChanged fires and the controller hears about the default even when that
			// item was already selected.
			outputSizePresetComboBox.SelectedIndex = -1;
			parameterPresetComboBox.SelectedIndex = -1;
			
			if(outputSizePresetComboBox.Items.Contains("-Default"))
			{
				outputSizePresetComboBox.SelectedItem = "-Default";
			}
			else
			{
				// Without a "-Default" entry the first item is chosen, so each box must hold at
				// least one item when this runs; otherwise index 0 is out of range.
				outputSizePresetComboBox.SelectedIndex = 0;
			}
			
			if(parameterPresetComboBox.Items.Contains("-Default"))
			{
				parameterPresetComboBox.SelectedItem = "-Default";
			}
			else
			{
				parameterPresetComboBox.SelectedIndex = 0;
			}
		}
		
		public void CloseCropWindow()
		{
			if(myCropForm != null)
			{
				// The crop form only hides when closed, so it is disposed here; the reference is
				// dropped and GetCropForm builds a new one next time.
				myCropForm.Dispose();
				myCropForm = null;
			}
		}
		
		public void CloseOriginalInfoForm()
		{
			if(myOriginalImageInfoForm != null)
			{
				// Unlike the crop form, this one is closed instead of disposed directly; the null
				// reference lets GetOriginalImageInfoForm build a fresh one later.
				myOriginalImageInfoForm.Close();
				myOriginalImageInfoForm = null;
			}
		}
		
		public void SetToolTipForControl(int control, std.z* text)
		{
            // The control number goes through GetControlForEnumeration, so an unknown value sets
            // the navigator picture box's tooltip. The native string is converted to a .NET string
            // before it is stored.
            mainFormTooltip.SetToolTip(GetControlForEnumeration(control), Module.DotNetStringFromSTLString(text));
		}
		
		public void SetVisibilityOfControl(int control, bool visible)
		{
			// The setters here and below share the same mapping: unknown control numbers fall to
			// the navigator picture box, and unknown menu numbers fall to the font size toggle
			// item.
			GetControlForEnumeration(control).Visible = visible;
		}
		
		public void SetVisibilityOfMenuItem(int menu, bool visible)
		{
			GetMenuItemForEnumeration(menu).Visible = visible;
		}
		
		public void SetEnableStateOfControl(int control, bool enabled)
		{
			GetControlForEnumeration(control).Enabled = enabled;
		}
		
		public void SetEnableStateOfMenuItem(int menu, bool enabled)
		{
			GetMenuItemForEnumeration(menu).Enabled = enabled;
		}
		
		public void SetControlText(int control, std.z* text)
		{
            GetControlForEnumeration(control).Text = Module.DotNetStringFromSTLString(text);
		}
		
		public void SetMenuItemText(int control, std.z* text)
		{
            GetMenuItemForEnumeration(control).Text = Module.DotNetStringFromSTLString(text);
		}
		
		public void ChangeVisibleStateOfParameterTabPanels(bool visible)
		{
			parametersTab.Visible = visible;
		}
		
		public void AddPanelToTabPage(Panel newPanel, int pageToAddTo)
		{
			// The page number must match one of the TabIndex values 0 to 4; any other number makes
			// GetTabPageForEnumeration return null, and adding to it throws.
			GetTabPageForEnumeration(pageToAddTo).Controls.Add(newPanel);
		}
		
		public void ChangeParameterDisplayToShowSaveOptionsTab()
		{
			parametersTab.SelectedTab = saveOptionsTabPage;
		}
		
		public bool ParameterTabsAreAllEmpty()
		{
			// The result is true only when every control in the tab control is a TabPage with no
			// children. The loop stops at the first page with children or the first control that
			// is not a TabPage. With no pages at all it stays true.
			bool emptyFlag = true;
			
			foreach(object controlObject in this.parametersTab.Controls)
			{
				TabPage thePage = controlObject as TabPage;
				
				if(thePage != null)
				{
					if(emptyFlag && (thePage.Controls.Count == 0))
					{
						emptyFlag = true;
					}
					else
					{
						emptyFlag = false;
						break;
					}
				}
				else
				{
					emptyFlag = false;
					break;
				}
			}
			
			return emptyFlag;
		}
		
		public void ClearCurrentRecentlyUsedDocuments()
		{
			// Removes everything between the exit separator and Exit. Example: separator at 5 and
			// Exit at 8 gives start 6 and two passes. Each RemoveAt(6) shifts the next entry into
			// slot 6, so indices 6 and 7 both go.
			int exitItemIndex = fileMenuTopLevel.MenuItems.IndexOf(menuFileExitItem);
			int recentDocumentsStartIndex = fileMenuTopLevel.MenuItems.IndexOf(fileMenuExitSeparator) + 1;
			
			int currentIndex;
			
			for(currentIndex = recentDocumentsStartIndex; currentIndex < exitItemIndex; ++currentIndex)
			{
				fileMenuTopLevel.MenuItems.RemoveAt(recentDocumentsStartIndex);
			}
		}
		
		public void ShowOutputProcessListForm()
		{
			// Show goes through the lazy getter, so the queue window is created on first use.
			this.GetProcessingListForm().Show();
		}
		
		public bool OutputProcessingListFormIsVisible()
		{
			return this.GetProcessingListForm().Visible;
		}
		
		public Size GetNavigatorSize()
		{
			return this.wNavigatorControlPictureBox.Size;
		}

		/// <summary>
		/// Created on first request and added as an owned form, so it stays above this window and
		/// minimizes with it; CloseCropWindow disposes it and clears the reference.
		/// </summary>
		public WmCropForm GetCropForm()
		{
			if(myCropForm == null)
			{
				myCropForm = new WmCropForm();
				this.AddOwnedForm(myCropForm);
			}
			
			return myCropForm;
		}
		
		public PictureBox GetNavigatorPictureBox()
		{
			return wNavigatorControlPictureBox;
		}
		
		public ComboBox GetParameterPresetComboBox()
		{
			return parameterPresetComboBox;
		}
		
		public ComboBox GetOutputSizePresetComboBox()
		{
			return outputSizePresetComboBox;
		}
		
		private WmProcessingListForm GetProcessingListForm()
		{
			if(myProcessingListForm == null)
			{
				myProcessingListForm = new WmProcessingListForm();
				this.AddOwnedForm(myProcessingListForm);
			}
			
			return myProcessingListForm;
		}
		
		private WmOriginalImageInformationForm GetOriginalImageInfoForm()
		{
			if(myOriginalImageInfoForm == null)
			{
				myOriginalImageInfoForm = new WmOriginalImageInformationForm();
				this.AddOwnedForm(myOriginalImageInfoForm);
			}
			
			return myOriginalImageInfoForm;
		}
		
		private void InitializePresetComboboxEventHandlers()
		{
			// Both boxes share one handler, which tells them apart by sender.
			parameterPresetComboBox.SelectedIndexChanged += new System.EventHandler(ParameterOrOutputSizePreset_SelectedIndexChanged);
			outputSizePresetComboBox.SelectedIndexChanged += new System.EventHandler(ParameterOrOutputSizePreset_SelectedIndexChanged);
		}
		
		private void menuFileRecentDocument_Clicked(object sender, System.EventArgs e)
		{
			// Recent documents start right after the exit separator. Example: separator at index 5
			// and a clicked item at index 7 gives document number 7 - 5 - 1 = 1, the second entry
			// added by AddVectorElementsAsRecentlyUsedDocuments.
			int fileOpenStartIndex = this.fileMenuTopLevel.MenuItems.IndexOf(this.fileMenuExitSeparator);
			
			MenuItem senderItem = sender as MenuItem;
			
			if(senderItem != null)
			{
				int recentDocumentNumber = senderItem.Index - fileOpenStartIndex - 1;

				Module.OpenRecentDocument(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()), recentDocumentNumber);
			}
		}

		private void ParameterOrOutputSizePreset_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only these two boxes are wired here; a sender that is neither of them is ignored.
			if(sender == this.parameterPresetComboBox)
			{
				Module.ParameterPresetChanged((XMainInterfaceController*) mainInterfaceControllerWrapper.Get());
			}
			else
			{
				if(sender == this.outputSizePresetComboBox)
				{
					Module.OutputSizePresetChanged((XMainInterfaceController*) mainInterfaceControllerWrapper.Get());
				}
			}
		}
		
		private void fileMenuTopLevel_Popup(object sender, EventArgs e)
		{
			Module.FileMenuPopup(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuFileOpenItem_Click(object sender, EventArgs e)
		{
			Module.FileOpen(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuFileExitItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void menuFileCloseItem_Click(object sender, EventArgs e)
		{
			Module.FileClose(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuFileAddDirectoryItem_Click(object sender, EventArgs e)
		{
			// A null argument is passed to the directory chooser, and the returned list is
			// converted to a string array before the images are opened.
			Module.OpenImages((string[])WmFileDialogFunctions.GetMultipleFilenamesFromChoosingADirectory(null).ToArray(typeof(string)));
		}
		
		private void menuFileRemoveMultipleItem_Click(object sender, EventArgs e)
		{
			// The user ticks the open images to remove.
			Form picker = new Form();
			// The dialog lists the Batched images menu texts in menu order, so list index i is
			// batched image i.
			CheckedListBox imageList = new CheckedListBox();
			Button removeButton = new Button();
			imageList.Dock = DockStyle.Fill;
			imageList.CheckOnClick = true;
			foreach(MenuItem item in batchedImagesMenuTopLevel.MenuItems)
			{
				imageList.Items.Add(item.Text);
			}
			removeButton.Dock = DockStyle.Bottom;
			removeButton.Text = menuFileRemoveMultipleItem.Text.Replace("&", "");
			// Giving the button DialogResult.OK makes a click close the modal dialog with OK.
			// Closing the window any other way returns a different result and removes nothing.
			removeButton.DialogResult = DialogResult.OK;
			picker.Text = removeButton.Text;
			picker.Controls.Add(imageList);
			picker.Controls.Add(removeButton);
			if(picker.ShowDialog(this) == DialogResult.OK)
			{
				// Checked images are closed from the highest index down, so closing one does not
				// shift the indices of the lower ones still to be closed.
				for(int index = imageList.Items.Count - 1; index >= 0; index--)
				{
					if(imageList.GetItemChecked(index))
					{
						Module.CloseImage(Module.GetBatchedImage(index));
					}
				}
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			picker.Dispose();
		}

		/// <summary>
		/// One Batched images item per open image, the current one checked.
		/// </summary>
		public void ShowBatchedImages(string[] filenames, int current)
		{
			// The menu is rebuilt from scratch each call, so item positions always equal image
			// indices. A current value outside the range leaves every item unchecked.
			batchedImagesMenuTopLevel.MenuItems.Clear();
			for(int index = 0; index < filenames.Length; index++)
			{
				MenuItem item = new MenuItem(filenames[index], new EventHandler(batchedImageItem_Click));
				item.Checked = index == current;
				batchedImagesMenuTopLevel.MenuItems.Add(item);
			}
		}

		private void batchedImageItem_Click(object sender, EventArgs e)
		{
			// The clicked item's position in the menu is the batched image index passed to the
			// controller.
			Module.SwitchToBatchedImage(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()), ((MenuItem)sender).Index);
		}

		/// <summary>
		/// Dropped files with valid extensions open as File > Open opens them.
		/// </summary>
		private void WmSizeFixerApplicationForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] dropped = e.Data.GetData(DataFormats.FileDrop) as string[];
			if(dropped != null)
			{
				// Only names that pass the extension check are opened; if none pass, an empty
				// array is passed on.
				Module.OpenImages(Array.FindAll(dropped, WmFileDialogFunctions.FilenameHasValidExtension));
			}
		}
		
		private void processingMenuTopLevel_Popup(object sender, EventArgs e)
		{
			Module.ProcessingMenuPopup(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuProcessingProcessThisImageItem_Click(object sender, EventArgs e)
		{
			Module.ProcessThisImage(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuProcessingStopProcessingItem_Click(object sender, EventArgs e)
		{
			Module.StopProcessing(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuProcessingProcessAllSeenImagesItem_Click(object sender, EventArgs e)
		{
			Module.ProcessAllSeenImages(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuProcessingProcessAllImagesImagesItem_Click(object sender, EventArgs e)
		{
			Module.ProcessAllImages(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuProcessingToggleShowWindow_Click(object sender, EventArgs e)
		{
			if(this.GetProcessingListForm().Visible)
			{
				this.GetProcessingListForm().Hide();
			}
			else
			{
				// The window is restored to Normal before Show, so a minimized queue window
				// reappears at its normal size.
				GetProcessingListForm().WindowState = FormWindowState.Normal;
				this.GetProcessingListForm().Show();
			}
		}

		private void viewsMenuTopLevel_Popup(object sender, System.EventArgs e)
		{
			// With no MDI child windows every item in the Views menu is disabled; with at least
			// one, all are enabled.
			bool enableFlag = this.MdiChildren.Length > 0;
			
			foreach(object currentItem in this.viewsMenuTopLevel.MenuItems)
			{
				(currentItem as MenuItem).Enabled = enableFlag;
			}
		}
		
		private void menuViewCloseAllItem_Click(object sender, System.EventArgs e)
		{
			// MdiChildren returns an array, so closing windows during the loop does not change the
			// sequence being walked.
			foreach(object currentWindow in this.MdiChildren)
			{
				(currentWindow as Form).Close();
			}			
		}
		
		private void menuViewLayoutItem_Click(object sender, System.EventArgs e)
		{
			// All three layout items share this handler; Tile Horizontal is the fallback when the
			// sender is neither of the other two.
			MdiLayout layout = MdiLayout.TileHorizontal;
			
			if(sender == menuViewTileVerticalItem)
			{
				layout = MdiLayout.TileVertical;
			}
			
			if(sender == menuViewCascadeItem)
			{
				layout = MdiLayout.Cascade;
			}
			
			this.LayoutMdi(layout);
		}
		
		private void menuViewShowAllItem_Click(object sender, System.EventArgs e)
		{
			Module.ShowAllViews(mainInterfaceControllerWrapper.Get());
		}
		
		private void menuViewHideAllItem_Click(object sender, System.EventArgs e)
		{
			Module.HideAllViews(mainInterfaceControllerWrapper.Get());
		}

		private void settingsMenuTopLevel_Popup(object sender, System.EventArgs e)
		{
			Module.SettingsMenuPopup(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuSettingsToggleFontSizeItem_Click(object sender, System.EventArgs e)
		{
			Module.ToggleFontSize(Module.GetMenuController((XMainInterfaceController*) mainInterfaceControllerWrapper.Get()));
		}
		
		private void menuHelpAboutSizeFixerItem_Click(object sender, EventArgs e)
		{
			// Shown modally, so the main window is blocked until the about box closes; then it is disposed.
			using (WmSizeFixerAboutForm about = new WmSizeFixerAboutForm())
				about.ShowDialog();
		}
		
		private void navContextAddViewItem_Click(object sender, EventArgs e)
		{
			Module.AddView((XMainInterfaceController*) this.mainInterfaceControllerWrapper.Get());
		}
		
		private void navContextRemoveViewItem_Click(object sender, EventArgs e)
		{
			Module.RemoveView((XMainInterfaceController*) this.mainInterfaceControllerWrapper.Get());
		}

		/// <summary>
		/// Add view needs an image; Remove view a view's rectangle under the click, which becomes
		/// the active view.
		/// </summary>
		private void navigatorContextMenu_Popup(object sender, EventArgs e)
		{
			// Control.MousePosition is in screen coordinates, so it is converted to the picture
			// box's own coordinates before being stored and handed to the controller.
			contextMenuInitialClickPoint = wNavigatorControlPictureBox.PointToClient(Control.MousePosition);
			navContextAddViewItem.Enabled = Module.ControllerHasImageOpen(Module.GetApplicationController());
			navContextRemoveViewItem.Enabled = Module.SelectNavigatorRoiAt((XMainInterfaceController*) mainInterfaceControllerWrapper.Get(), contextMenuInitialClickPoint.X, contextMenuInitialClickPoint.Y);
		}

		/// <summary>
		/// Where a view added from the navigator's context menu goes.
		/// </summary>
		public Point GetContextMenuInitialClickPoint()
		{
			return contextMenuInitialClickPoint;
		}

		private void navigatorWindow_Paint(object sender, PaintEventArgs e)
		{
			Module.PaintNavigator((XMainInterfaceController*) mainInterfaceControllerWrapper.Get(), e.Graphics);
		}

		private void navigatorWindow_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a navigator drag, while moves and releases are forwarded
			// for any button.
			if (e.Button == MouseButtons.Left)
			{
				Module.NavigatorMouseDown((XMainInterfaceController*) mainInterfaceControllerWrapper.Get(), e.X, e.Y);
			}
		}

		private void navigatorWindow_MouseMove(object sender, MouseEventArgs e)
		{
			Module.NavigatorMouseMove((XMainInterfaceController*) mainInterfaceControllerWrapper.Get(), e.X, e.Y);
		}

		private void navigatorWindow_MouseUp(object sender, MouseEventArgs e)
		{
			Module.NavigatorMouseUp((XMainInterfaceController*) mainInterfaceControllerWrapper.Get());
		}

		private void WmSizeFixerApplicationForm_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file drops and bitmaps are accepted, and only when the source permits Copy, so the
			// source keeps its files. Otherwise the effect is left unchanged.
			if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Bitmap))
			{
				if ((e.AllowedEffect & DragDropEffects.Copy) != 0)
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}
		
		private void temporaryStartButton_Click(object sender, System.EventArgs e)
		{
			// Like Processing > Process this image, only while nothing is being processed: a queued job
			// could otherwise take the same numbered output name, and one file would overwrite the other.
			if(!Module.IsProcessing(Module.GetProcessingManager(Module.GetApplicationController())))
				Module.ProcessAndSaveCurrentImage((XMainInterfaceController*) mainInterfaceControllerWrapper.Get());
		}
		
		private void showOriginalImageInformationButton_Click(object sender, System.EventArgs e)
		{
			if(GetOriginalImageInfoForm().Visible)
			{
				GetOriginalImageInfoForm().Hide();
			}
			else
			{
				GetOriginalImageInfoForm().Show();
			}
		}

		/// <summary>
		/// Enabling sets the panels up for the current image; disabling keeps their values while an
		/// image is open and goes back to the defaults when none is.
		/// </summary>
		public void ChangeEnableStateOfParameterTabPanels(bool enabled)
		{
			// Every control on the pages is taken as a WmParameterPanel; anything else placed on a
			// page would throw here. Whether an image is open is checked again for each panel.
			foreach(TabPage page in parametersTab.TabPages)
			{
				foreach(WmParameterPanel panel in page.Controls)
				{
					if(enabled || !Module.ControllerHasImageOpen(Module.GetApplicationController()))
					{
						panel.InitiallyEnableOrDisableControls();
					}
					else
					{
						panel.EitherEnableAllControlsDynamicallyOrDisableAll(false);
					}
				}
			}
		}

		public void ClearAllParameterTabPanels()
		{
			foreach(TabPage page in parametersTab.TabPages)
			{
				// Disposing a control removes it from its parent's collection, so the count drops
				// each pass and index 0 always names the next remaining panel.
				while(page.Controls.Count > 0)
				{
					page.Controls[0].Dispose();
				}
			}
		}

		/// <summary>
		/// The documents go between the exit separator and Exit, in the vector's order; the vector
		/// holds 28-byte strings from +4 to +8.
		/// </summary>
		public void AddVectorElementsAsRecentlyUsedDocuments(std.StringVector* documents)
		{
			// insertIndex is advanced after each add, so the items keep the vector's order. Each
			// one is handled by menuFileRecentDocument_Clicked, whose index arithmetic relies on
			// this starting point.
			int insertIndex = fileMenuTopLevel.MenuItems.IndexOf(fileMenuExitSeparator) + 1;
			for(byte* document = *(byte**)((byte*)documents + 4); document != *(byte**)((byte*)documents + 8); document += 28)
			{
				MenuItem item = new MenuItem(Module.DotNetStringFromSTLString((std.z*)document), new EventHandler(menuFileRecentDocument_Clicked));
				fileMenuTopLevel.MenuItems.Add(insertIndex++, item);
			}
		}

		private Control GetControlForEnumeration(int control)
		{
			switch((XMainInterfaceControl)control)
			{
				case XMainInterfaceControl.kProcessAndSaveButton: return temporaryStartButton;
				case XMainInterfaceControl.kOriginalImageInformationButton: return showOriginalImageInformationButton;
				case XMainInterfaceControl.kParameterPresetComboBox: return parameterPresetComboBox;
				case XMainInterfaceControl.kOutputSizePresetComboBox: return outputSizePresetComboBox;
				// Every number not listed here, including out-of-range values, maps to the
				// navigator picture box.
				default: return wNavigatorControlPictureBox;
			}
		}

		private MenuItem GetMenuItemForEnumeration(int menu)
		{
			switch((XMainInterfaceMenuItem)menu)
			{
				case XMainInterfaceMenuItem.kFileClose: return menuFileCloseItem;
				case XMainInterfaceMenuItem.kFileRemoveMultiple: return menuFileRemoveMultipleItem;
				case XMainInterfaceMenuItem.kProcessThisImage: return menuProcessingProcessThisImageItem;
				case XMainInterfaceMenuItem.kStopProcessing: return menuProcessingStopProcessingItem;
				case XMainInterfaceMenuItem.kProcessAllSeenImages: return menuProcessingProcessAllSeenImagesItem;
				case XMainInterfaceMenuItem.kProcessAllImages: return menuProcessingProcessAllImagesImagesItem;
				case XMainInterfaceMenuItem.kBatchedImages: return batchedImagesMenuTopLevel;
				// Every number not listed here maps to the font size toggle item.
				default: return menuSettingsToggleFontSizeItem;
			}
		}

		/// <summary>
		/// Pages in TabIndex order: Size, Super resolution, USM+, Edges+, Output.
		/// </summary>
		private TabPage GetTabPageForEnumeration(int page)
		{
			foreach(TabPage tabPage in parametersTab.TabPages)
			{
				if(tabPage.TabIndex == page)
				{
					return tabPage;
				}
			}
			// Returns null when no page carries the requested TabIndex; callers then fail when
			// they use the result.
			return null;
		}

		private void WmSizeFixerApplicationForm_Load(object sender, EventArgs e)
		{
			// The flag is raised before the default presets are applied, so the Resize and Move
			// handlers from now on can do their one-time cascade.
			loaded = true;
			SetDefaultParameterSets();
		}

		/// <summary>
		/// Once loaded, the first resize is the window reaching its maximized size: the views are
		/// then laid out over the area they have.
		/// </summary>
		private void WmSizeFixerApplicationForm_Resize(object sender, EventArgs e)
		{
			if(loaded && firstTimeThroughAdjustment)
			{
				firstTimeThroughAdjustment = false;
				LayoutMdi(MdiLayout.Cascade);
			}
		}

		private void WmSizeFixerApplicationForm_Move(object sender, EventArgs e)
		{
			// Move shares Resize's one-time flag, so whichever of the two fires first after Load
			// does the cascade.
			WmSizeFixerApplicationForm_Resize(sender, e);
		}

		private void OpenThroughSystem(string target)
		{
			try
			{
				// Process.Start hands the target to the shell, which opens a file or web address
				// with its associated program. Any exception is shown in a message box, with the
				// target as the caption, instead of being thrown.
				System.Diagnostics.Process.Start(target);
			}
			catch(Exception exception)
			{
				MessageBox.Show(this, exception.Message, target);
			}
		}

		private void menuHelpUserGuideItem_Click(object sender, EventArgs e)
		{
			// The guide is expected in the folder that holds the executable.
			OpenThroughSystem(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "UserGuide.html"));
		}

		private void menuHelpHomepage_Click(object sender, EventArgs e)
		{
			OpenThroughSystem("http://www.zenvitia.com");
		}

		private void menuHelpRegister_Click(object sender, EventArgs e)
		{
			// The registration form is shown modally over this window.
			new SizeFixerTrialRgForm((XSizeFixerTrialRegModule*)Module.@new(4)).ShowDialog(this);
		}

		/// <summary>
		/// A purchase through the licence service; nothing bought is reported.
		/// </summary>
		private void BuyThroughLicenceService(string edition)
		{
			void* result = null;
			// The edition text is encoded in the system default code page with a terminating zero,
			// and fixed pins the buffer so the native call gets a stable pointer.
			fixed(byte* sku = System.Text.Encoding.Default.GetBytes(edition + "\0"))
			{
				// A negative return, or a result pointer still null afterwards, leads to the
				// message box, with the edition as its caption.
				if(Module.eSellerate_Purchase((sbyte*)sku, null, null, null, null, null, 0, null, null, null, null, null, &result) < 0 || result == null)
				{
					MessageBox.Show(this, Module.DotNetStringFromSTLString(Module.apnn((std.z*)Module.@new(28))), edition);
				}
			}
		}

		private void menuHelpBuyHome_Click(object sender, EventArgs e)
		{
			// The menu item's own text is what goes to the licence service, so renaming an item
			// changes the edition that is requested.
			BuyThroughLicenceService(menuHelpBuyHome.Text);
		}

		private void menuHelpBuySLR_Click(object sender, EventArgs e)
		{
			BuyThroughLicenceService(menuHelpBuySLR.Text);
		}

		private void menuHelpBuyXL_Click(object sender, EventArgs e)
		{
			BuyThroughLicenceService(menuHelpBuyXL.Text);
		}
	}
}
