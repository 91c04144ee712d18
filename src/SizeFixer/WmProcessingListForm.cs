/*
 * Shows a processing queue held by a controller and lets the user reorder and cancel its jobs;
 * every query and command goes through a Module call that takes the handle from
 * myController.Get(). Each RepopulateLists call rebuilds the list from the controller. Every row
 * is cloned from one of three design-time style items and carries its job identifier in the second
 * column. Calls from other threads (RepopulateLists and the ThreadSafely methods) first move
 * themselves onto the UI thread before they touch any control. While a job runs, a one-second
 * timer refreshes progress, elapsed time and an estimate of time left, and reports a stall when
 * progress changes stop arriving for far longer than usual.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using SizeFixer;

namespace SizeFixer
{
	/// <summary>
	/// Summary description for WmProcessingListForm.
	/// </summary>
	/// 

    internal partial class WmProcessingListForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView processingListView;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.GroupBox queuedForProcessingGroupBox;
        private System.Windows.Forms.MenuItem toggleKeepOnTopOfEverythingMenuItem;
        private System.Windows.Forms.GroupBox progressGroup;
        private System.Windows.Forms.ProgressBar currentlyProcessingProgressBar;
        private System.Windows.Forms.Label currentlyProcessingTitleLabel;
        private System.Windows.Forms.Label currentlyProcessingLabel;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button processingQueueCancelButton;
        private System.Windows.Forms.Button progressCancelButton;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem viewMenuHideItem;
        private System.Windows.Forms.MenuItem viewMenuToggleShowOnlyProgressItem;
        private System.Windows.Forms.Button progressPauseResumeButton;
        private System.Windows.Forms.Label currentProgressTimeElapsedLabel;
        private System.Windows.Forms.Label currentProgressTimeRemainingLabel;
        private System.Windows.Forms.ToolTip contentionToolTip;
        private System.Windows.Forms.ToolTip outputFilenameToolTip;
        private System.Windows.Forms.Timer timeElapsedTimer;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Wraps the controller handle passed to every Module call; it is created in the
        /// constructor before anything queries the queue, and it is disposed in Dispose.
        /// </summary>
        public WmProcessingControllerWrapper myController;

        /// <summary>
        /// Identifier of the job now being processed, or -1 when none; only the start and end
        /// handlers set it, on the UI thread.
        /// </summary>
        private int currentlyProcessingID;
        private bool onlyShowingProgress;
        private int firstReadyToProcessElement;
        /// <summary>
        /// False while the list is being rebuilt, so the selection changes raised by Clear and Add
        /// don't recompute the buttons once per row.
        /// </summary>
        private bool listenForChangedEvents;
        /// <summary>
        /// Monitor object taken by GetLockOnProcessingListView around reads and rebuilds of the
        /// list view.
        /// </summary>
        private Object objectForProcessingListAlterationSynchronization;
        /// <summary>
        /// Owner set aside while the form is kept on top of all applications, and put back when
        /// that option is turned off.
        /// </summary>
        private Form formThatOwnsMeSometimes;
        /// <summary>
        /// Start of the current job, reset by StartTimer; elapsed time, the estimate and the stall
        /// check all measure from it.
        /// </summary>
        DateTime timeStarted;
        bool contentionTooltipAssigned;
        /// <summary>
        /// Count of progress-bar changes since the job started; the stall check stays silent until
        /// this passes 10.
        /// </summary>
        int updatesReceived;
        /// <summary>
        /// Time from job start to the latest progress change; divided by updatesReceived it gives
        /// the average gap between updates.
        /// </summary>
        TimeSpan timeElapsedAtLastUpdate;
        string outputFilename;
        /// <summary>
        /// Design-time rows by style: 0 is being processed, 1 is queued, 2 is marked ready.
        /// </summary>
        ListViewItem[] itemStyles;


        public unsafe WmProcessingListForm()
        {
            currentlyProcessingID = -1;
            onlyShowingProgress = false;
            firstReadyToProcessElement = -1;
            listenForChangedEvents = true;
            objectForProcessingListAlterationSynchronization = new Object();
            contentionTooltipAssigned = false;
            updatesReceived = 0;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The three design-time items show the styles of a job being processed, a queued job
            // and a job ready for processing; the list is filled with copies of them.
            itemStyles = new ListViewItem[processingListView.Items.Count];
            // The copied items outlive the Items.Clear in RepopulateProcessingQueueList, so there
            // is always a style to clone; this must happen before RepopulateLists runs below.
            processingListView.Items.CopyTo(itemStyles, 0);

            // The wrapper is built around this form, and its handle is attached before
            // RepopulateLists and EnableOrDisableButtons query through it.
            myController = new WmProcessingControllerWrapper(this);
            Module.AttachProcessingListController(myController.Get());
            RepopulateLists();
            EnableOrDisableButtons();
            // The pause button and both View items start hidden; the View menu itself is then
            // turned into a direct Hide command.
            progressPauseResumeButton.Visible = false;
            viewMenuToggleShowOnlyProgressItem.Visible = false;
            viewMenuHideItem.Visible = false;
            // The top-level View menu takes the Hide caption and handler and gives up its hidden
            // items, since a menu with items opens them and raises no Click; so clicking it hides the
            // window immediately instead of opening the submenu.
            menuItem2.MenuItems.Clear();
            menuItem2.Text = viewMenuHideItem.Text;
            menuItem2.Click += new System.EventHandler(this.HideMenuItem_Click);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
bool disposing )
        {
            // The controller wrapper is disposed whatever the value of disposing, ahead of the
            // designer components and the base form.
            if(myController != null)
            {
                myController.Dispose();
            }
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WmProcessingListForm));
            this.processingListView = new System.Windows.Forms.ListView();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.viewMenuHideItem = new System.Windows.Forms.MenuItem();
            this.viewMenuToggleShowOnlyProgressItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.toggleKeepOnTopOfEverythingMenuItem = new System.Windows.Forms.MenuItem();
            this.queuedForProcessingGroupBox = new System.Windows.Forms.GroupBox();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.processingQueueCancelButton = new System.Windows.Forms.Button();
            this.progressGroup = new System.Windows.Forms.GroupBox();
            this.currentlyProcessingLabel = new System.Windows.Forms.Label();
            this.currentlyProcessingTitleLabel = new System.Windows.Forms.Label();
            this.currentlyProcessingProgressBar = new System.Windows.Forms.ProgressBar();
            this.progressCancelButton = new System.Windows.Forms.Button();
            this.currentProgressTimeElapsedLabel = new System.Windows.Forms.Label();
            this.progressPauseResumeButton = new System.Windows.Forms.Button();
            this.currentProgressTimeRemainingLabel = new System.Windows.Forms.Label();
            this.contentionToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.outputFilenameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timeElapsedTimer = new System.Windows.Forms.Timer(this.components);
            this.queuedForProcessingGroupBox.SuspendLayout();
            this.progressGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // processingListView
            // 
            this.processingListView.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.processingListView.AutoArrange = false;
            this.processingListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.processingListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.processingListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Currently processing",
                        "1"}, 1, System.Drawing.Color.Red, System.Drawing.Color.LightGreen, new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)))),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Queued",
                        "2"}, 1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Marked as ready",
                        "3"}, 1, System.Drawing.Color.FromArgb(((System.Byte) (0)), ((System.Byte) (64)), ((System.Byte) (64))), System.Drawing.Color.FromArgb(((System.Byte) (255)), ((System.Byte) (128)), ((System.Byte) (255))), new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0))))});
            this.processingListView.LabelWrap = false;
            this.processingListView.Location = new System.Drawing.Point(16, 24);
            this.processingListView.Name = "processingListView";
            this.processingListView.Size = new System.Drawing.Size(616, 128);
            this.processingListView.TabIndex = 0;
            this.processingListView.View = System.Windows.Forms.View.List;
            this.processingListView.SelectedIndexChanged += new System.EventHandler(this.processingListView_SelectedIndexChanged);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem1});
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.viewMenuHideItem,
            this.viewMenuToggleShowOnlyProgressItem});
            this.menuItem2.Text = "&View";
            // 
            // viewMenuHideItem
            // 
            this.viewMenuHideItem.Index = 0;
            this.viewMenuHideItem.Text = "&Hide";
            this.viewMenuHideItem.Click += new System.EventHandler(this.HideMenuItem_Click);
            // 
            // viewMenuToggleShowOnlyProgressItem
            // 
            this.viewMenuToggleShowOnlyProgressItem.Index = 1;
            this.viewMenuToggleShowOnlyProgressItem.Text = "&Only show progress";
            this.viewMenuToggleShowOnlyProgressItem.Click += new System.EventHandler(this.toggleShowOnlyProgressIndicator_Clicked);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.toggleKeepOnTopOfEverythingMenuItem});
            this.menuItem1.Text = "&Options";
            // 
            // toggleKeepOnTopOfEverythingMenuItem
            // 
            this.toggleKeepOnTopOfEverythingMenuItem.Index = 0;
            this.toggleKeepOnTopOfEverythingMenuItem.Text = "&Keep this dialog on top of all applications";
            this.toggleKeepOnTopOfEverythingMenuItem.Click += new System.EventHandler(this.toggleKeepOnTopOfEverythingMenuItem_Clicked);
            // 
            // queuedForProcessingGroupBox
            // 
            this.queuedForProcessingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.queuedForProcessingGroupBox.Controls.Add(this.moveUpButton);
            this.queuedForProcessingGroupBox.Controls.Add(this.processingListView);
            this.queuedForProcessingGroupBox.Controls.Add(this.moveDownButton);
            this.queuedForProcessingGroupBox.Controls.Add(this.processingQueueCancelButton);
            this.queuedForProcessingGroupBox.Location = new System.Drawing.Point(8, 144);
            this.queuedForProcessingGroupBox.Name = "queuedForProcessingGroupBox";
            this.queuedForProcessingGroupBox.Size = new System.Drawing.Size(672, 160);
            this.queuedForProcessingGroupBox.TabIndex = 10;
            this.queuedForProcessingGroupBox.TabStop = false;
            this.queuedForProcessingGroupBox.Text = "Processing queue";
            // 
            // moveUpButton
            // 
            this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveUpButton.Image = ((System.Drawing.Image) (resources.GetObject("moveUpButton.Image")));
            this.moveUpButton.Location = new System.Drawing.Point(637, 50);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(28, 28);
            this.moveUpButton.TabIndex = 1;
            this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveDownButton.Image = ((System.Drawing.Image) (resources.GetObject("moveDownButton.Image")));
            this.moveDownButton.Location = new System.Drawing.Point(637, 124);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(28, 28);
            this.moveDownButton.TabIndex = 1;
            this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
            // 
            // processingQueueCancelButton
            // 
            this.processingQueueCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.processingQueueCancelButton.Image = ((System.Drawing.Image) (resources.GetObject("processingQueueCancelButton.Image")));
            this.processingQueueCancelButton.Location = new System.Drawing.Point(637, 87);
            this.processingQueueCancelButton.Name = "processingQueueCancelButton";
            this.processingQueueCancelButton.Size = new System.Drawing.Size(28, 28);
            this.processingQueueCancelButton.TabIndex = 1;
            this.processingQueueCancelButton.Click += new System.EventHandler(this.processingQueueCancelButton_Click);
            // 
            // progressGroup
            // 
            this.progressGroup.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.progressGroup.Controls.Add(this.currentlyProcessingLabel);
            this.progressGroup.Controls.Add(this.currentlyProcessingTitleLabel);
            this.progressGroup.Controls.Add(this.currentlyProcessingProgressBar);
            this.progressGroup.Controls.Add(this.progressCancelButton);
            this.progressGroup.Controls.Add(this.currentProgressTimeElapsedLabel);
            this.progressGroup.Controls.Add(this.progressPauseResumeButton);
            this.progressGroup.Controls.Add(this.currentProgressTimeRemainingLabel);
            this.progressGroup.Location = new System.Drawing.Point(8, 8);
            this.progressGroup.Name = "progressGroup";
            this.progressGroup.Size = new System.Drawing.Size(672, 120);
            this.progressGroup.TabIndex = 8;
            this.progressGroup.TabStop = false;
            this.progressGroup.Text = "Progress... ";
            // 
            // currentlyProcessingLabel
            // 
            this.currentlyProcessingLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.currentlyProcessingLabel.Location = new System.Drawing.Point(96, 24);
            this.currentlyProcessingLabel.Name = "currentlyProcessingLabel";
            this.currentlyProcessingLabel.Size = new System.Drawing.Size(536, 32);
            this.currentlyProcessingLabel.TabIndex = 6;
            // 
            // currentlyProcessingTitleLabel
            // 
            this.currentlyProcessingTitleLabel.Location = new System.Drawing.Point(16, 24);
            this.currentlyProcessingTitleLabel.Name = "currentlyProcessingTitleLabel";
            this.currentlyProcessingTitleLabel.Size = new System.Drawing.Size(64, 16);
            this.currentlyProcessingTitleLabel.TabIndex = 5;
            this.currentlyProcessingTitleLabel.Text = "Processing:";
            // 
            // currentlyProcessingProgressBar
            // 
            this.currentlyProcessingProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.currentlyProcessingProgressBar.Location = new System.Drawing.Point(24, 64);
            this.currentlyProcessingProgressBar.Name = "currentlyProcessingProgressBar";
            this.currentlyProcessingProgressBar.Size = new System.Drawing.Size(608, 8);
            this.currentlyProcessingProgressBar.TabIndex = 4;
            // 
            // progressCancelButton
            // 
            this.progressCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressCancelButton.Image = ((System.Drawing.Image) (resources.GetObject("progressCancelButton.Image")));
            this.progressCancelButton.Location = new System.Drawing.Point(640, 16);
            this.progressCancelButton.Name = "progressCancelButton";
            this.progressCancelButton.Size = new System.Drawing.Size(24, 24);
            this.progressCancelButton.TabIndex = 1;
            this.progressCancelButton.Click += new System.EventHandler(this.progressCancelButton_Click);
            // 
            // currentProgressTimeElapsedLabel
            // 
            this.currentProgressTimeElapsedLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.currentProgressTimeElapsedLabel.Location = new System.Drawing.Point(16, 80);
            this.currentProgressTimeElapsedLabel.Name = "currentProgressTimeElapsedLabel";
            this.currentProgressTimeElapsedLabel.Size = new System.Drawing.Size(616, 16);
            this.currentProgressTimeElapsedLabel.TabIndex = 7;
            // 
            // progressPauseResumeButton
            // 
            this.progressPauseResumeButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPauseResumeButton.Enabled = false;
            this.progressPauseResumeButton.Location = new System.Drawing.Point(640, 88);
            this.progressPauseResumeButton.Name = "progressPauseResumeButton";
            this.progressPauseResumeButton.Size = new System.Drawing.Size(24, 24);
            this.progressPauseResumeButton.TabIndex = 1;
            this.progressPauseResumeButton.Text = "P";
            this.progressPauseResumeButton.Click += new System.EventHandler(this.progressPauseResumeButton_Click);
            // 
            // currentProgressTimeRemainingLabel
            // 
            this.currentProgressTimeRemainingLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.currentProgressTimeRemainingLabel.Location = new System.Drawing.Point(16, 96);
            this.currentProgressTimeRemainingLabel.Name = "currentProgressTimeRemainingLabel";
            this.currentProgressTimeRemainingLabel.Size = new System.Drawing.Size(616, 16);
            this.currentProgressTimeRemainingLabel.TabIndex = 7;
            // 
            // contentionToolTip
            // 
            this.contentionToolTip.AutomaticDelay = 100;
            this.contentionToolTip.AutoPopDelay = 10000;
            this.contentionToolTip.InitialDelay = 100;
            this.contentionToolTip.ReshowDelay = 20;
            this.contentionToolTip.ShowAlways = true;
            // 
            // outputFilenameToolTip
            // 
            this.outputFilenameToolTip.AutomaticDelay = 100;
            this.outputFilenameToolTip.AutoPopDelay = 10000;
            this.outputFilenameToolTip.InitialDelay = 100;
            this.outputFilenameToolTip.ReshowDelay = 20;
            this.outputFilenameToolTip.ShowAlways = true;
            // 
            // timeElapsedTimer
            // 
            this.timeElapsedTimer.Interval = 1000;
            this.timeElapsedTimer.Tick += new System.EventHandler(this.TimerTicked);
            // 
            // WmProcessingListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(688, 321);
            this.Controls.Add(this.queuedForProcessingGroupBox);
            this.Controls.Add(this.progressGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(216, 160);
            this.Name = "WmProcessingListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SizeFixer SLR Processing...";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WmProcessingListForm_Closing);
            this.queuedForProcessingGroupBox.ResumeLayout(false);
            this.progressGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Delegates
        /// <summary>
        /// Signatures used to post the thread-aware methods back to the UI thread through
        /// BeginInvoke.
        /// </summary>
        delegate void DelegateTakingAnId(int id);
        delegate void RepopulateListDelegate();
        delegate void UpdateProgressBarDelegate(float progress);
        delegate void UpdateProgressTimesDelegate(string t);
        #endregion

        /// <summary>
        /// Callable from any thread. Off the UI thread it posts itself and then blocks in EndInvoke
        /// until the UI thread has finished, so the caller returns only after the label and the
        /// list reflect the controller.
        /// </summary>
        public void RepopulateLists()
        {
            if(InvokeRequired)
            {
                IAsyncResult asyncResult = BeginInvoke(new RepopulateListDelegate(RepopulateLists));
                EndInvoke(asyncResult);
            }
            else
            {
                RepopulateCurrentlyProcessingLabel();
                RepopulateProcessingQueueList();
            }
        }
        public void SetToggleOnlyShowProgressIndicatorText(string s)
        {
            viewMenuToggleShowOnlyProgressItem.Text = s;
        }
        /// <summary>
        /// Records the mode, shows or hides the queue group box, and sets the View item's caption
        /// to offer the opposite mode.
        /// </summary>
        public void ShowOnlyProgress([MarshalAs(UnmanagedType.U1)] bool onlyProgress)
        {
            onlyShowingProgress = onlyProgress;
            queuedForProcessingGroupBox.Visible = !onlyProgress;
            SetToggleOnlyShowProgressIndicatorText(onlyProgress ? "&Show the queue" : "&Only show progress");
        }
        /// <summary>
        /// Scans every job and keeps the filename of the one being processed; with none the label
        /// is emptied, and if several report so, the last one scanned wins.
        /// </summary>
        private unsafe void RepopulateCurrentlyProcessingLabel()
        {
            string filename = "";
            foreach(int identifier in Module.GetProcessingJobs(myController.Get()))
            {
                if(Module.IsProcessingJobBeingProcessed(myController.Get(), identifier))
                    filename = Module.GetProcessingJobFilename(myController.Get(), identifier);
            }
            currentlyProcessingLabel.Text = filename;
        }
        private unsafe void RepopulateProcessingQueueList()
        {
            // The selection is kept across the rebuild, and the buttons are set once at the end.
            listenForChangedEvents = false;
            GetLockOnProcessingListView();
            // Selection is remembered by job identifier, not row index, so a selected job that
            // moved from row 3 to row 2 is still selected after the rebuild.
            List<int> selected = new List<int>(GetIdentifiersOfSelectedItems());
            processingListView.BeginUpdate();
            processingListView.Items.Clear();
            foreach(int identifier in Module.GetProcessingJobs(myController.Get()))
            {
                // Queued style by default; being processed takes priority over ready when a job
                // reports both.
                ListViewItem style = itemStyles[1];
                if(Module.IsProcessingJobBeingProcessed(myController.Get(), identifier))
                    style = itemStyles[0];
                else if(Module.IsProcessingJobReady(myController.Get(), identifier))
                    style = itemStyles[2];
                ListViewItem item = (ListViewItem) style.Clone();
                item.Text = Module.GetProcessingJobFilename(myController.Get(), identifier);
                // Every handler maps a row back to its job through this column, which
                // GetIdentifierFrom parses.
                item.SubItems[1].Text = identifier.ToString();
                processingListView.Items.Add(item).Selected = selected.Contains(identifier);
            }
            processingListView.EndUpdate();
            ReleaseLockOnProcessingListView();
            listenForChangedEvents = true;
            // Run once, after listening resumes, so the buttons match the restored selection.
            EnableOrDisableButtons();
        }
        /// <summary>
        /// The identifiers of the selected items, in list order; the caller holds the list lock.
        /// </summary>
        private int[] GetIdentifiersOfSelectedItems()
        {
            // The indices are sorted so identifiers come out top to bottom; for example, rows
            // selected in the order 4, 1 yield row 1's identifier first. With nothing selected
            // both arrays are empty.
            int[] indices = new int[processingListView.SelectedIndices.Count];
            processingListView.SelectedIndices.CopyTo(indices, 0);
            Array.Sort(indices);
            int[] identifiers = new int[indices.Length];
            for(int i = 0; i < indices.Length; i++)
                identifiers[i] = GetIdentifierFrom(processingListView.Items[indices[i]]);
            return identifiers;
        }
        private unsafe void CancelCurrentlyProcessing()
        {
            // Does nothing when no job is running, that is when currentlyProcessingID is -1.
            if(currentlyProcessingID != -1)
                Module.CancelProcessingJob(myController.Get(), currentlyProcessingID);
        }
        private unsafe void CancelAllSelectedInListView()
        {
            // The identifiers are read under the lock; the Module cancel calls run after the lock
            // is released.
            GetLockOnProcessingListView();
            int[] identifiers = GetIdentifiersOfSelectedItems();
            ReleaseLockOnProcessingListView();
            foreach(int identifier in identifiers)
                Module.CancelProcessingJob(myController.Get(), identifier);
        }
        private unsafe void moveUpButton_Click(object sender, System.EventArgs e)
        {
            GetLockOnProcessingListView();
            // Sorted the same way GetIdentifiersOfSelectedItems sorts, so indices[i] is the row of
            // identifiers[i].
            int[] indices = new int[processingListView.SelectedIndices.Count];
            processingListView.SelectedIndices.CopyTo(indices, 0);
            Array.Sort(indices);
            int[] identifiers = GetIdentifiersOfSelectedItems();
            ReleaseLockOnProcessingListView();
            // A selected job that does not move holds back a selected one right below it, so a
            // selected block at the top of the queue keeps its order.
            int heldIndex = -1;
            // Walks top to bottom, for example with rows 0, 1 and 3 selected. Row 0 is held
            // without a move being tried, because heldIndex starts at -1. Row 1 sits right below
            // held row 0, so it is held too. Row 3 is asked to move up to row 2. A move the
            // controller refuses also becomes the held row.
            for(int i = 0; i < identifiers.Length; i++)
            {
                if(indices[i] - 1 == heldIndex || !Module.MoveProcessingJobUp(myController.Get(), identifiers[i]))
                    heldIndex = indices[i];
            }
        }
        private unsafe void progressPauseResumeButton_Click(object sender, System.EventArgs e)
        {
            // The toggle's result picks the caption: true shows R, false shows P.
            progressPauseResumeButton.Text = Module.TogglePauseProcessing(myController.Get()) ? "R" : "P";
        }
        /// <summary>
        /// Posts itself to the UI thread without waiting. There it records the job, zeroes the bar,
        /// drops any stall tooltip left from the last job and restarts the clock.
        /// </summary>
        public void ProcessingStartedThreadSafely(int id)
        {
            if(InvokeRequired)
                BeginInvoke(new DelegateTakingAnId(ProcessingStartedThreadSafely), new object[] { id });
            else
            {
                currentlyProcessingID = id;
                currentlyProcessingProgressBar.Value = 0;
                ClearContentionToolTip();
                StartTimer();
            }
        }
        /// <summary>
        /// An end reported for any job other than the recorded one is ignored, so the current job's
        /// display is left untouched.
        /// </summary>
        public void ProcessingEndedThreadSafely(int id)
        {
            if(InvokeRequired)
                BeginInvoke(new DelegateTakingAnId(ProcessingEndedThreadSafely), new object[] { id });
            else if(id == currentlyProcessingID)
            {
                StopTimer();
                currentlyProcessingID = -1;
                currentlyProcessingProgressBar.Value = 0;
                ClearContentionToolTip();
                // Already on the UI thread here, so these setters write the labels directly.
                SetTimeElapsedTextThreadSafely("");
                SetTimeRemainingTextThreadSafely("");
            }
        }
        /// <summary>
        /// Shows how far the job being processed has gone; a change counts as an update for the
        /// contention check.
        /// </summary>
        public void UpdateProgressBarThreadSafely(float progress)
        {
            if(InvokeRequired)
                BeginInvoke(new UpdateProgressBarDelegate(UpdateProgressBarThreadSafely), new object[] { progress });
            else
            {
                // progress is a fraction scaled to the bar's range and truncated: 0.257 with the
                // default Maximum of 100 gives 25. It must stay within 0 to 1, because
                // ProgressBar.Value rejects values outside Minimum to Maximum.
                int value = (int) (progress * currentlyProcessingProgressBar.Maximum);
                // Only a visible change counts as an update, so repeated reports of the same value
                // don't mask a stall.
                if(value != currentlyProcessingProgressBar.Value)
                {
                    currentlyProcessingProgressBar.Value = value;
                    UpdateReceived();
                }
            }
        }
        public void SetTimeElapsedTextThreadSafely(string t)
        {
            if(InvokeRequired)
                BeginInvoke(new UpdateProgressTimesDelegate(SetTimeElapsedTextThreadSafely), new object[] { t });
            else
                currentProgressTimeElapsedLabel.Text = t;
        }
        public void SetTimeRemainingTextThreadSafely(string t)
        {
            if(InvokeRequired)
                BeginInvoke(new UpdateProgressTimesDelegate(SetTimeRemainingTextThreadSafely), new object[] { t });
            else
                currentProgressTimeRemainingLabel.Text = t;
        }
        /// <summary>
        /// Hours are not wrapped at a day, so 1 day 2 h 5 min 7 s formats as 26:05:07.
        /// </summary>
        private static string FormatTime(TimeSpan t)
        {
            return String.Format("{0}:{1:00}:{2:00}", (int) t.TotalHours, t.Minutes, t.Seconds);
        }
        /// <summary>
        /// Once a second while a job is processed: its progress, the time since it started, and
        /// the time left at the rate so far.
        /// </summary>
        private unsafe void TimerTicked(object sender, System.EventArgs e)
        {
            // Called first on each tick, before the bar is read for the estimate.
            Module.UpdateProcessingProgress(myController.Get());
            TimeSpan elapsed = DateTime.Now.Subtract(timeStarted);
            // Value 25 of Maximum 100 gives 0.25, so after 60 s the estimate is 60 × 0.75 / 0.25 =
            // 180 s, shown as 0:03:00. At 0 the time left is shown as unknown and no division is
            // done.
            float fraction = (float) currentlyProcessingProgressBar.Value / currentlyProcessingProgressBar.Maximum;
            SetTimeElapsedTextThreadSafely("Time elapsed: " + FormatTime(elapsed));
            // The stall message takes precedence over any estimate. The tooltip is set once per
            // job, until ClearContentionToolTip resets the flag.
            if(ThreadContentionProblemMayHaveOccurred())
            {
                if(!contentionTooltipAssigned)
                {
                    contentionToolTip.SetToolTip(currentProgressTimeRemainingLabel, "Processing has not moved on for much longer than usual; another program may be keeping it from the processor.");
                    contentionTooltipAssigned = true;
                }
                SetTimeRemainingTextThreadSafely("Time remaining: unknown, processing seems to have stalled");
            }
            else if(fraction > 0f)
                SetTimeRemainingTextThreadSafely("Time remaining: about " + FormatTime(TimeSpan.FromSeconds(elapsed.TotalSeconds * (1f - fraction) / fraction)));
            else
                SetTimeRemainingTextThreadSafely("Time remaining: unknown");
        }
        /// <summary>
        /// Needs at least one selected row, or SelectedItems[0] throws; callers check for a single
        /// selection first.
        /// </summary>
        private int GetIdentifierFromCurrentlySelectedSingleItem()
        {
            return GetIdentifierFrom(processingListView.SelectedItems[0]);
        }
        /// <summary>
        /// Int32.Parse throws if the second column does not hold a number.
        /// </summary>
        private int GetIdentifierFrom(ListViewItem theItem)
        {
            return Int32.Parse(theItem.SubItems[1].Text);
        }
        /// <summary>
        /// Follows the controller's keep-on-top setting. When it is on, the owner is stored and
        /// detached before TopMost is set. When it is off, TopMost is cleared and any stored owner
        /// is restored. The menu check mark mirrors the setting either way.
        /// </summary>
        private unsafe void DecideWhetherOnTopOfEverything()
        {
            if(Module.GetKeepOnTop(myController.Get()))
            {
                formThatOwnsMeSometimes = Owner;
                Owner = null;
                TopMost = true;
                toggleKeepOnTopOfEverythingMenuItem.Checked = true;
            }
            else
            {
                TopMost = false;
                if(formThatOwnsMeSometimes != null)
                {
                    Owner = formThatOwnsMeSometimes;
                    formThatOwnsMeSometimes = null;
                }
                toggleKeepOnTopOfEverythingMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Cancel needs any selection. Move down needs exactly one row that is neither being
        /// processed nor last. Move up needs either such a single row that is not at the top, or a
        /// selection of any size whose jobs are all marked ready.
        /// </summary>
        private void EnableOrDisableButtons()
        {
            bool oneSelected;
            bool currentlyProcessing;
            bool currentlyReady;
            bool topOfProcessingQueue;
            bool lastInProcessingQueue;
            bool severalSelected = processingListView.SelectedIndices.Count > 1;
            bool noneSelected = processingListView.SelectedIndices.Count == 0;
            oneSelected = !severalSelected && !noneSelected;
            // True for an empty selection, which enables nothing by itself because the move-up
            // rule also requires a selection.
            currentlyReady = AllCurrentlySelectedItemsAreReadyForProcessing();
            currentlyProcessing = oneSelected && CurrentlySelectedItemIsBeingProcessed();
            if(oneSelected)
            {
                CurrentlySelectedItemIsReadyForProcessing();
                lastInProcessingQueue = CurrentlySelectedItemIsLastInProcessingQueue();
            }
            else lastInProcessingQueue = false;
            topOfProcessingQueue = oneSelected && CurrentlySelectedItemIsTopOfProcessingQueue();
            processingQueueCancelButton.Enabled = !noneSelected;
            moveDownButton.Enabled = (oneSelected && !currentlyProcessing && !lastInProcessingQueue);
            moveUpButton.Enabled = (oneSelected && !currentlyProcessing && !topOfProcessingQueue
                || !noneSelected && currentlyReady);
        }
        private void ToggleButtonModeForReadyToProcess([MarshalAs(UnmanagedType.U1)] bool readyForProgressMode)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool AllCurrentlySelectedItemsAreReadyForProcessing()
        {
            // Stops at the first selected job that is not ready; the lock is released before
            // returning either way.
            GetLockOnProcessingListView();
            bool ret;
            IEnumerator enumer = processingListView.SelectedItems.GetEnumerator();
            ret = true;
            while(enumer.MoveNext())
            {
                int identifier = GetIdentifierFrom(enumer.Current as ListViewItem);
                ret = ret && Module.IsProcessingJobReady(myController.Get(), identifier);
                if(!ret)
                    break;
            }
            ReleaseLockOnProcessingListView();
            return ret;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool CurrentlySelectedItemIsTopOfProcessingQueue()
        {
            return Module.IsTopOfProcessingQueue(myController.Get(), GetIdentifierFromCurrentlySelectedSingleItem());
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool CurrentlySelectedItemIsLastInProcessingQueue()
        {
            return Module.IsLastInProcessingQueue(myController.Get(), GetIdentifierFromCurrentlySelectedSingleItem());
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool CurrentlySelectedItemIsReadyForProcessing()
        {
            return Module.IsProcessingJobReady(myController.Get(), GetIdentifierFromCurrentlySelectedSingleItem());
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool CurrentlySelectedItemIsBeingProcessed()
        {
            return Module.IsProcessingJobBeingProcessed(myController.Get(), GetIdentifierFromCurrentlySelectedSingleItem());
        }
        private void progressCancelButton_Click(object sender, System.EventArgs e)
        {
            CancelCurrentlyProcessing();
        }

        private void processingQueueCancelButton_Click(object sender, System.EventArgs e)
        {
            CancelAllSelectedInListView();
        }

        private unsafe void moveDownButton_Click(object sender, System.EventArgs e)
        {
            GetLockOnProcessingListView();
            int identifier = GetIdentifierFrom(processingListView.SelectedItems[0]);
            ReleaseLockOnProcessingListView();
            Module.MoveProcessingJobDown(myController.Get(), identifier);
        }
        /// <summary>
        /// Returns the row holding the job, or -1 if no row has that identifier; because the scan
        /// never stops early, the last match would win if several matched.
        /// </summary>
        private int GetIndexOfItemWithIdentifier(int identifier)
        {
            GetLockOnProcessingListView();
            IEnumerator enumer = processingListView.Items.GetEnumerator();
            ListViewItem    	item;
            int ret = -1;
            if(enumer.MoveNext())
                do
                {
                    item = enumer.Current as ListViewItem;
                    if(GetIdentifierFrom(item) == identifier)
                        ret = item.Index;
                }
                while(enumer.MoveNext());
            ReleaseLockOnProcessingListView();
            return ret;
        }
        /// <summary>
        /// Also wired to the top-level View menu by the constructor.
        /// </summary>
        private void HideMenuItem_Click(object sender, System.EventArgs e)
        {
            Hide();
        }
        private unsafe void toggleShowOnlyProgressIndicator_Clicked(object sender, System.EventArgs e)
        {
            Module.ToggleShowOnlyProgress(myController.Get());
        }
        private unsafe void toggleKeepOnTopOfEverythingMenuItem_Clicked(object sender, System.EventArgs e)
        {
            Module.ToggleKeepOnTop(myController.Get());
            DecideWhetherOnTopOfEverything();
        }
        /// <summary>
        /// Skipped while the list is being rebuilt; see listenForChangedEvents.
        /// </summary>
        private void processingListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(listenForChangedEvents)
                EnableOrDisableButtons();
        }
        /// <summary>
        /// Closing is cancelled and the form is only hidden, so the same instance and its attached
        /// controller remain available to be shown again.
        /// </summary>
        private void WmProcessingListForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Hide();
            e.Cancel = true;
        }
        /// <summary>
        /// Monitor is reentrant, so a thread that already holds the lock can take it again; every
        /// Enter must be matched by an Exit on the same thread.
        /// </summary>
        void GetLockOnProcessingListView()
        {
            Monitor.Enter(objectForProcessingListAlterationSynchronization);
        }
        void ReleaseLockOnProcessingListView()
        {
            Monitor.Exit(objectForProcessingListAlterationSynchronization);
        }

        /// <summary>
        /// Each job gets a fresh measurement: the update count and start time are reset, so the
        /// stall check and the estimate see only this job.
        /// </summary>
        private void StartTimer()
        {
            updatesReceived = 0;
            timeStarted = DateTime.Now;
            timeElapsedTimer.Enabled = true;
            timeElapsedTimer.Start();
        }
        private void StopTimer()
        {
            timeElapsedTimer.Stop();
            timeElapsedTimer.Enabled = false;
        }
        /// <summary>
        /// Called on each visible progress change; stores how long after the start this latest
        /// change arrived.
        /// </summary>
        private void UpdateReceived()
        {
            updatesReceived ++;
            timeElapsedAtLastUpdate = DateTime.Now.Subtract(timeStarted);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool ThreadContentionProblemMayHaveOccurred()
        {
            // With 10 or fewer updates no stall is ever reported. Beyond that, 20 updates in 40 s
            // gives 2 s per update, and a stall is reported once more than 60 s pass without a new
            // update.
            if(updatesReceived > 10)
            {
                double timePerUpdate = timeElapsedAtLastUpdate.TotalSeconds / updatesReceived;
                return (DateTime.Now.Subtract(timeStarted).TotalSeconds - timeElapsedAtLastUpdate.TotalSeconds) > timePerUpdate * 30;
            }
            else return false;
        }
        /// <summary>
        /// Removes the stall tooltip and resets the flag, so TimerTicked can set it again for the
        /// next job.
        /// </summary>
        void ClearContentionToolTip()
        {
            contentionToolTip.RemoveAll();
            contentionTooltipAssigned = false;
        }
    }
}
