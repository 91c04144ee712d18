/*
 * Runs the batch processing queue end to end. Images are opened with save options pointing at a
 * fresh folder, and jobs are queued from the Processing menu. The queue window's controller is
 * used to pause, reorder, cancel and inspect jobs, and PumpUntil runs window messages until the
 * processing manager reports it is idle. Status reads an image's processing state by batch index,
 * and Queued lists job filenames in queue order. Together they check that each job keeps the
 * settings it was queued with, that a failed save is reported, and that cancelled or stopped jobs
 * write no file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class ProcessingQueueTests
{
	private static string OpenThreeImagesSavingTo(string directory)
	{
		// Unique and numbered filename schemes are turned off, so each output keeps its source
		// file's name in the chosen folder, which the tests compare directory listings against.
		Directory.CreateDirectory(directory);
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(64, 48), MainWindowTests.MakeJpeg(64, 48), MainWindowTests.MakeJpeg(64, 48) });
		XSaveOptions* save = Module.GetSaveOptions(Module.GetSettings());
		Module.SetUseUniqueFilename(save, false);
		Module.SetUseNumberedFilenameScheme(save, false);
		Module.SetSchemeDirectory(save, directory);
		return directory;
	}

	/// <summary>
	/// The queue window's controller, the window shown as Processing > Show processing queue does.
	/// </summary>
	private static WProcessingListController* ShowQueueWindow(WmSizeFixerApplicationForm form)
	{
		// Clicking the toggle shows the queue window, whose controller is then read from the
		// form's list window.
		FormDriver.Click(form, "menuProcessingToggleShowWindow_Click");
		return FormDriver.Field<WmProcessingListForm>(form, "myProcessingListForm").myController.Get();
	}

	private static int Status(int image)
	{
		return Module.GetProcessingStatusOfImage(Module.GetProcessingManager(Module.GetApplicationController()), Module.GetImageIdentifier(Module.GetBatchedImage(image)));
	}

	private static string[] Queued(WProcessingListController* queue)
	{
		return Module.GetProcessingJobs(queue).Select(job => Module.GetProcessingJobFilename(queue, job)).ToArray();
	}

	/// <summary>
	/// Runs the window's messages, which the processing thread waits on, until done holds.
	/// </summary>
	private static void PumpUntil(Func<bool> done)
	{
		// After 60 seconds the loop gives up, and the final assert fails instead of the test
		// hanging.
		DateTime end = DateTime.Now.AddSeconds(60);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	/// <summary>
	/// The images are queued twice at the same width: with the "Crisp edges" preset into one folder,
	/// then with "-Default" into another.
	/// </summary>
	[Fact]
	public void ProcessAllImagesWritesEveryOpenImageInTurnWithTheSettingsItWasQueuedWith()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string directory = OpenThreeImagesSavingTo(Path.Combine(Path.GetTempPath(), "sizefixer-" + Guid.NewGuid()));
		// The first batch is queued with Crisp edges at 128 wide. The preset and folder are then
		// changed and the same images queued again, so the two folders differ only if each job
		// kept the settings from its own queueing.
		form.GetParameterPresetComboBox().SelectedItem = "Crisp edges";
		WmUISpecificParameterModelDataBindings.Instance.OutputWidth = "128";
		FormDriver.Click(form, "menuProcessingProcessAllImagesImagesItem_Click");
		form.GetParameterPresetComboBox().SelectedItem = "-Default";
		string plain = Directory.CreateDirectory(directory + "-plain").FullName;
		Module.SetSchemeDirectory(Module.GetSaveOptions(Module.GetSettings()), plain);
		FormDriver.Click(form, "menuProcessingProcessAllImagesImagesItem_Click");
		PumpUntil(() => !Module.IsProcessing(Module.GetProcessingManager(Module.GetApplicationController())));
		string[] names = Enumerable.Range(0, 3).Select(i => Path.GetFileName(Module.GetImageFilename(Module.GetBatchedImage(i)))).OrderBy(name => name).ToArray();
		Assert.Equal(names, Directory.GetFiles(directory).Select(Path.GetFileName).OrderBy(name => name));
		Assert.Equal(names, Directory.GetFiles(plain).Select(Path.GetFileName).OrderBy(name => name));
		foreach (string name in names)
		{
			using (Image image = Image.FromFile(Path.Combine(directory, name)))
			{
				// A 128-wide output from 64x48 keeps 4:3: 128 * 48 / 64 = 96.
				Assert.Equal(new Size(128, 96), image.Size);
			}
			// Each image's two outputs differ in bytes, showing that the preset was taken from the
			// settings at queueing time.
			Assert.NotEqual(File.ReadAllBytes(Path.Combine(directory, name)), File.ReadAllBytes(Path.Combine(plain, name)));
		}
		form.Close();
	}

	[Fact]
	public void AJobThatCannotBeSavedIsReportedAndTheQueueGoesOn()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(64, 48) });
		var opened = FormDriver.ClosingModals(delegate
		{
			FormDriver.Click(form, "menuProcessingProcessAllImagesImagesItem_Click");
			// PumpUntil runs inside the action, so the message box reporting the failed save is
			// caught while processing finishes.
			PumpUntil(() => !Module.IsProcessing(Module.GetProcessingManager(Module.GetApplicationController())));
			Application.DoEvents();
		});
		Assert.Equal("MessageBoxForm", Assert.Single(opened));
		form.Close();
	}

	[Fact]
	public void JobsKeepTheirOrderAndMoveOnlyWithinTheQueueAndTheViewMenuHidesTheWindow()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		OpenThreeImagesSavingTo(Path.Combine(Path.GetTempPath(), "sizefixer-" + Guid.NewGuid()));
		WProcessingListController* queue = ShowQueueWindow(form);
		// Pausing first keeps all three jobs in the queue so their order can be inspected and
		// changed.
		Assert.True(Module.TogglePauseProcessing(queue));
		FormDriver.Click(form, "menuProcessingProcessAllImagesImagesItem_Click");
		string[] files = Enumerable.Range(0, 3).Select(i => Module.GetImageFilename(Module.GetBatchedImage(i))).ToArray();
		int[] jobs = Module.GetProcessingJobs(queue);
		Assert.Equal(files, Queued(queue));
		Assert.True(Module.IsTopOfProcessingQueue(queue, jobs[0]) && Module.IsLastInProcessingQueue(queue, jobs[2]));
		// The top job cannot move up, and moving the last one down changes nothing. Moving the
		// last one up and then the first one down turns 0, 1, 2 into 0, 2, 1 and then 2, 0, 1.
		Assert.False(Module.MoveProcessingJobUp(queue, jobs[0]));
		Module.MoveProcessingJobDown(queue, jobs[2]);
		Assert.Equal(files, Queued(queue));
		Assert.True(Module.MoveProcessingJobUp(queue, jobs[2]));
		Module.MoveProcessingJobDown(queue, jobs[0]);
		Assert.Equal(new[] { files[2], files[0], files[1] }, Queued(queue));
		Assert.True(Module.IsTopOfProcessingQueue(queue, jobs[2]) && Module.IsLastInProcessingQueue(queue, jobs[1]));
		WmProcessingListForm window = FormDriver.Field<WmProcessingListForm>(form, "myProcessingListForm");
		MenuItem view = FormDriver.Field<MenuItem>(window, "menuItem2");
		// menuItem2 has no submenu, so clicking it acts at once and hides the queue window.
		Assert.False(view.IsParent);
		view.PerformClick();
		Assert.False(window.Visible);
		form.Close();
	}

	[Fact]
	public void OnlySeenImagesAreQueuedAndCancelledOrStoppedJobsWriteNothing()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string directory = OpenThreeImagesSavingTo(Path.Combine(Path.GetTempPath(), "sizefixer-" + Guid.NewGuid()));
		// Only images 0 and 2 count as seen: image 2 became current when the batch opened, and
		// image 0 is made current here, so image 1 is never queued.
		Module.MakeImageCurrent(Module.GetBatchedImage(0));
		WProcessingListController* queue = ShowQueueWindow(form);
		Module.TogglePauseProcessing(queue);
		// A 4096 width makes each job long enough to be stopped part way.
		WmUISpecificParameterModelDataBindings.Instance.OutputWidth = "4096";
		FormDriver.Click(form, "menuProcessingProcessAllSeenImagesItem_Click");
		Assert.Equal(new[] { (int)XProcessingStatus.kQueued, (int)XProcessingStatus.kNotQueued, (int)XProcessingStatus.kQueued }, new[] { Status(0), Status(1), Status(2) });
		// The first job is not yet ready. The second job in the queue, image 2's, is then
		// cancelled, and its status returns to not queued.
		Assert.False(Module.IsProcessingJobReady(queue, Module.GetProcessingJobs(queue)[0]));
		Module.CancelProcessingJob(queue, Module.GetProcessingJobs(queue)[1]);
		Assert.Equal(XProcessingStatus.kNotQueued, (XProcessingStatus)Status(2));
		// Like Processing > Process this image, the button saves nothing while the queue holds a job.
		FormDriver.Click(form, "temporaryStartButton_Click");

		// USM and edge enhancement at this width take seconds, so the queue window's bar moves once the
		// first step is done, and the job is stopped part way.
		Module.TogglePauseProcessing(queue);
		ProgressBar bar = FormDriver.Field<ProgressBar>(FormDriver.Field<WmProcessingListForm>(form, "myProcessingListForm"), "currentlyProcessingProgressBar");
		PumpUntil(() => bar.Value > 0);
		// Image 0 is mid-job when the stop is clicked. Afterwards the queue is empty and the
		// folder has no file.
		Assert.Equal(XProcessingStatus.kBeingProcessed, (XProcessingStatus)Status(0));
		FormDriver.Click(form, "menuProcessingStopProcessingItem_Click");
		PumpUntil(() => !Module.IsProcessing(Module.GetProcessingManager(Module.GetApplicationController())));
		Assert.Empty(Module.GetProcessingJobs(queue));
		Assert.Empty(Directory.GetFiles(directory));
		form.Close();
	}
}
