using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SizeFixer;

/// <summary>The function a WmThread's starting point runs.</summary>
public enum XThreadFunction
{
	kWorkProcessingQueue,
	kPurgeMemory,
	kDeleteDeferred
}

/// <summary>
/// A place in the processing queue. Waiting jobs are ready for processing, or only queued while
/// the queue is paused. WmParameterPanel tests for kBeingProcessed (4).
/// </summary>
public enum XProcessingStatus
{
	kNotQueued = 0,
	kQueued = 1,
	kReadyForProcessing = 2,
	kBeingProcessed = 4
}

internal partial class Module
{
	private static unsafe XPurgeableManager* purgeableManager;
	private static unsafe XMakeSureIDontDeleteThisInMyThread* deferredDeletion;
	private static long memoryLiveAfterPurge;

	/// <summary>
	/// The processing manager with the thread that works its queue, and the purgeable-memory and
	/// deferred-deletion services, each started on a thread of its own.
	/// </summary>
	public static unsafe void CreateProcessingManagerAndServices(XApplicationController* controller)
	{
		XProcessingManager* manager = (XProcessingManager*)@new((uint)sizeof(XProcessingManager));
		manager->lockRoot = GCHandle.ToIntPtr(GCHandle.Alloc(new object())).ToInt32();
		CreateServiceThread(&manager->service, XThreadFunction.kWorkProcessingQueue, true);
		ankc(&manager->service);
		controller->processingManager = manager;
		purgeableManager = (XPurgeableManager*)@new((uint)sizeof(XPurgeableManager));
		CreateServiceThread(&purgeableManager->service, XThreadFunction.kPurgeMemory, false);
		anhd(purgeableManager);
		deferredDeletion = (XMakeSureIDontDeleteThisInMyThread*)@new((uint)sizeof(XMakeSureIDontDeleteThisInMyThread));
		CreateServiceThread(&deferredDeletion->service, XThreadFunction.kDeleteDeferred, false);
		// wel, like wem, takes the service part, 8 bytes into the whole.
		wel((XMakeSureIDontDeleteThisInMyThread*)&deferredDeletion->service);
	}

	/// <summary>
	/// The threads of the processing manager and the services end with the main window.
	/// </summary>
	public static unsafe void StopProcessingManagerAndServices(XApplicationController* controller)
	{
		GetServiceThread(&controller->processingManager->service).Stop();
		GetServiceThread(&purgeableManager->service).Stop();
		GetServiceThread(&deferredDeletion->service).Stop();
	}

	private static unsafe void CreateServiceThread(XServiceWithItsOwnThread* service, XThreadFunction function, bool lowPriority)
	{
		service->startingPoint.function = (int)function;
		service->threadRoot = GCHandle.ToIntPtr(GCHandle.Alloc(new WmThread(&service->startingPoint, lowPriority))).ToInt32();
	}

	private static unsafe WmThread GetServiceThread(XServiceWithItsOwnThread* service)
	{
		return (WmThread)GCHandle.FromIntPtr(new IntPtr(service->threadRoot)).Target;
	}

	/// <summary>
	/// Starts the WmThread whose gcroot is at thread.
	/// </summary>
	public static unsafe void alyx(boost.yp* thread)
	{
		((WmThread)GCHandle.FromIntPtr(new IntPtr(*(int*)thread)).Target).Start();
	}

	/// <summary>
	/// What a WmThread runs. Each starting point sits at offset 0 of its service, and the
	/// processing manager and purgeable manager start with theirs.
	/// </summary>
	public static unsafe void RunThreadStartingPoint(XThreadStartingPoint* startingPoint)
	{
		switch ((XThreadFunction)startingPoint->function)
		{
			case XThreadFunction.kWorkProcessingQueue:
				WorkProcessingQueue((XProcessingManager*)startingPoint);
				break;
			case XThreadFunction.kPurgeMemory:
				anhf((XPurgeableManager*)startingPoint);
				break;
			case XThreadFunction.kDeleteDeferred:
				wem((XMakeSureIDontDeleteThisInMyThread*)startingPoint);
				break;
		}
	}

	/// <summary>
	/// The managed memory in use beyond what was still in use after the last purge, in bytes; a
	/// purge brings it back to about 0, so the purging loop ends even while much is in use.
	/// </summary>
	public static uint wao()
	{
		return (uint)Math.Max(0L, GC.GetTotalMemory(false) - memoryLiveAfterPurge);
	}

	/// <summary>
	/// Collects the garbage, so that the images in it give back their memory, and keeps what is
	/// still in use as the base that wao measures from.
	/// </summary>
	public static unsafe void anhg(XPurgeableManager* self)
	{
		GC.Collect();
		GC.WaitForPendingFinalizers();
		memoryLiveAfterPurge = GC.GetTotalMemory(false);
	}

	public static void yvi(float seconds)
	{
		Thread.Sleep((int)(seconds * 1000f));
	}

	/// <summary>
	/// Hands jobs (linked through next) to the deferred-deletion service, so that the thread
	/// letting go of them, the window's or the processing thread, goes on without tidying them.
	/// </summary>
	private static unsafe void DeleteLater(XProcessingJob* first)
	{
		if (first == null)
		{
			return;
		}
		XProcessingJob* last = first;
		while (last->next != null)
		{
			last = last->next;
		}
		int* head = (int*)&deferredDeletion->jobs;
		do
		{
			last->next = (XProcessingJob*)*head;
		}
		while (Interlocked.CompareExchange(ref *head, (int)first, (int)last->next) != (int)last->next);
	}

	/// <summary>
	/// Deletes the jobs handed over since the last call.
	/// </summary>
	public static unsafe void weo(XMakeSureIDontDeleteThisInMyThread* owner)
	{
		XProcessingJob* job = (XProcessingJob*)Interlocked.Exchange(ref *(int*)&owner->jobs, 0);
		while (job != null)
		{
			XProcessingJob* next = job->next;
			DeleteProcessingJob(job);
			job = next;
		}
	}

	public static unsafe XProcessingManager* GetProcessingManager(XApplicationController* controller)
	{
		return controller->processingManager;
	}

	private static unsafe object GetQueueLock(XProcessingManager* manager)
	{
		return GCHandle.FromIntPtr(new IntPtr(manager->lockRoot)).Target;
	}

	public static unsafe void ProcessAllImages(XMenuController* menu)
	{
		QueueOpenImages(applicationController->processingManager, false);
	}

	public static unsafe void ProcessAllSeenImages(XMenuController* menu)
	{
		QueueOpenImages(applicationController->processingManager, true);
	}

	/// <summary>
	/// Queues every open image, or every seen one, as a job with the parameters as they are now,
	/// and shows the queue window.
	/// </summary>
	private static unsafe void QueueOpenImages(XProcessingManager* manager, bool onlySeen)
	{
		GetMainForm().ShowOutputProcessListForm();
		object queueLock = GetQueueLock(manager);
		lock (queueLock)
		{
			XProcessingJob** last = &manager->firstJob;
			while (*last != null)
			{
				last = &(*last)->next;
			}
			for (XBatchedImageImplementation* image = applicationController->firstImage; image != null; image = image->next)
			{
				if (image->seen || !onlySeen)
				{
					*last = CreateProcessingJob(manager, image);
					last = &(*last)->next;
					manager->processing = true;
				}
			}
			Monitor.PulseAll(queueLock);
		}
		RepopulateProcessingLists(manager);
	}

	private static unsafe XProcessingJob* CreateProcessingJob(XProcessingManager* manager, XBatchedImageImplementation* image)
	{
		XProcessingJob* job = (XProcessingJob*)@new((uint)sizeof(XProcessingJob));
		job->identifier = ++manager->lastJobIdentifier;
		job->image = image;
		Buffer.MemoryCopy(applicationController->parameterModel, &job->parameters, sizeof(XParameterModel), sizeof(XParameterModel));
		Buffer.MemoryCopy(applicationController->uiSpecificParameterModel, &job->size, sizeof(XUISpecificParameterModel), sizeof(XUISpecificParameterModel));
		Buffer.MemoryCopy(GetSaveOptions(GetSettings()), &job->save, sizeof(XSaveOptions), sizeof(XSaveOptions));
		// The copied strings still point at the settings' characters; each gets its own.
		std.z*[] strings = GetSaveOptionStrings(&job->save);
		for (int i = 0; i < strings.Length; i++)
		{
			StlStringFromDotNetString(DotNetStringFromSTLString(strings[i]), strings[i]);
		}
		return job;
	}

	private static unsafe std.z*[] GetSaveOptionStrings(XSaveOptions* save)
	{
		return new std.z*[] { &save->outputFilename, &save->schemeDirectory, &save->numberedBaseFilename, &save->schemeFilenamePrefix, &save->schemeFilenameSuffix };
	}

	private static unsafe void DeleteProcessingJob(XProcessingJob* job)
	{
		std.z*[] strings = GetSaveOptionStrings(&job->save);
		for (int i = 0; i < strings.Length; i++)
		{
			StringTidy((chw*)strings[i]);
		}
		delete(job);
	}

	/// <summary>
	/// The processing thread: processes the jobs in turn. A soft abort (cancelling the job being
	/// processed, or stopping) drops that job; a plain abort ends the thread.
	/// </summary>
	public static unsafe void WorkProcessingQueue(XProcessingManager* manager)
	{
		while (true)
		{
			try
			{
				ProcessNextJob(manager);
			}
			catch (ThreadAbortException abort) when (abort.ExceptionState != null)
			{
				Thread.ResetAbort();
				EndCurrentJob(manager);
			}
		}
	}

	/// <summary>
	/// Waits for a job while the queue is empty or paused, then processes and saves it as the
	/// single-image job does; a folder that cannot be written is reported.
	/// </summary>
	private static unsafe void ProcessNextJob(XProcessingManager* manager)
	{
		object queueLock = GetQueueLock(manager);
		XProcessingJob* job;
		lock (queueLock)
		{
			while (manager->firstJob == null || manager->paused)
			{
				Monitor.Wait(queueLock);
			}
			job = manager->firstJob;
			manager->firstJob = job->next;
			job->next = null;
			manager->currentJob = job;
		}
		WmProcessingListForm form = GetQueueWindow(manager);
		if (form != null)
		{
			form.ProcessingStartedThreadSafely(job->identifier);
			form.RepopulateLists();
		}
		try
		{
			ProcessAndSaveJob(job);
		}
		catch (Exception exception) when (!(exception is ThreadAbortException))
		{
			ReportProcessingError(job, exception);
		}
		EndCurrentJob(manager);
	}

	/// <summary>
	/// Processes and saves the job's image from a copy of its bitmap, so that an abort part way
	/// through leaves the open image's bitmap as it was.
	/// </summary>
	private static unsafe void ProcessAndSaveJob(XProcessingJob* job)
	{
		XBatchedImageImplementation image = *job->image;
		Bitmap source = GetImageBitmap(job->image);
		Bitmap copy;
		lock (source)
		{
			copy = (Bitmap)source.Clone();
		}
		GCHandle copyRoot = GCHandle.Alloc(copy);
		image.bitmapRoot = GCHandle.ToIntPtr(copyRoot).ToInt32();
		try
		{
			ProcessAndSaveImage(&image, &job->parameters, &job->size, &job->save, &job->progress);
		}
		finally
		{
			copyRoot.Free();
			copy.Dispose();
		}
	}

	private static unsafe void ReportProcessingError(XProcessingJob* job, Exception exception)
	{
		WmSizeFixerApplicationForm mainForm = GetMainForm();
		string filename = GetImageFilename(job->image);
		mainForm.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(mainForm, exception.Message, filename); }));
	}

	/// <summary>
	/// The job being processed, if any, leaves the queue.
	/// </summary>
	private static unsafe void EndCurrentJob(XProcessingManager* manager)
	{
		XProcessingJob* job;
		lock (GetQueueLock(manager))
		{
			job = manager->currentJob;
			manager->currentJob = null;
			manager->processing = manager->firstJob != null;
		}
		if (job != null)
		{
			WmProcessingListForm form = GetQueueWindow(manager);
			if (form != null)
			{
				form.ProcessingEndedThreadSafely(job->identifier);
				form.RepopulateLists();
			}
			DeleteLater(job);
		}
	}

	/// <summary>
	/// Empties the queue and stops the job being processed.
	/// </summary>
	public static unsafe void StopProcessing(XMenuController* menu)
	{
		XProcessingManager* manager = applicationController->processingManager;
		XProcessingJob* stopped;
		lock (GetQueueLock(manager))
		{
			stopped = manager->firstJob;
			manager->firstJob = null;
			if (manager->currentJob != null)
			{
				GetServiceThread(&manager->service).DoSoftAbort();
			}
			manager->processing = manager->currentJob != null;
		}
		DeleteLater(stopped);
		RepopulateProcessingLists(manager);
	}

	/// <summary>
	/// The job being processed or waiting with that identifier; the caller holds the queue lock.
	/// </summary>
	private static unsafe XProcessingJob* FindProcessingJob(XProcessingManager* manager, int identifier)
	{
		XProcessingJob* job = manager->firstJob;
		while (job != null && job->identifier != identifier)
		{
			job = job->next;
		}
		return manager->currentJob != null && manager->currentJob->identifier == identifier ? manager->currentJob : job;
	}

	private static unsafe XProcessingStatus GetJobStatus(XProcessingManager* manager, int identifier, bool ofImage)
	{
		lock (GetQueueLock(manager))
		{
			XProcessingJob* job = manager->currentJob;
			if (job != null && (ofImage ? job->image->identifier : job->identifier) == identifier)
			{
				return XProcessingStatus.kBeingProcessed;
			}
			for (job = manager->firstJob; job != null; job = job->next)
			{
				if ((ofImage ? job->image->identifier : job->identifier) == identifier)
				{
					return manager->paused ? XProcessingStatus.kQueued : XProcessingStatus.kReadyForProcessing;
				}
			}
		}
		return XProcessingStatus.kNotQueued;
	}

	public static unsafe int GetProcessingStatusOfImage(XProcessingManager* manager, int imageIdentifier)
	{
		return (int)GetJobStatus(manager, imageIdentifier, true);
	}

	/// <summary>
	/// The queue window's controller joins the manager, which from now on tells the window of
	/// every change of the queue.
	/// </summary>
	public static unsafe void AttachProcessingListController(WProcessingListController* controller)
	{
		XProcessingManager* manager = applicationController->processingManager;
		lock (GetQueueLock(manager))
		{
			manager->listController = controller;
		}
	}

	public static unsafe void DetachProcessingListController(WProcessingListController* controller)
	{
		XProcessingManager* manager = applicationController->processingManager;
		lock (GetQueueLock(manager))
		{
			if (manager->listController == controller)
			{
				manager->listController = null;
			}
		}
	}

	private static unsafe WmProcessingListForm GetQueueWindow(WProcessingListController* controller)
	{
		return (WmProcessingListForm)GCHandle.FromIntPtr(new IntPtr(controller->formRoot)).Target;
	}

	/// <summary>
	/// The queue window joined to the manager, or null.
	/// </summary>
	private static unsafe WmProcessingListForm GetQueueWindow(XProcessingManager* manager)
	{
		lock (GetQueueLock(manager))
		{
			return manager->listController == null ? null : GetQueueWindow(manager->listController);
		}
	}

	private static unsafe void RepopulateProcessingLists(XProcessingManager* manager)
	{
		WmProcessingListForm form = GetQueueWindow(manager);
		if (form != null)
		{
			form.RepopulateLists();
		}
	}

	/// <summary>
	/// The jobs' identifiers in queue order, the one being processed first.
	/// </summary>
	public static unsafe int[] GetProcessingJobs(WProcessingListController* controller)
	{
		XProcessingManager* manager = applicationController->processingManager;
		List<int> jobs = new List<int>();
		lock (GetQueueLock(manager))
		{
			if (manager->currentJob != null)
			{
				jobs.Add(manager->currentJob->identifier);
			}
			for (XProcessingJob* job = manager->firstJob; job != null; job = job->next)
			{
				jobs.Add(job->identifier);
			}
		}
		return jobs.ToArray();
	}

	/// <summary>
	/// The file name of the job's image; empty for a job no longer in the queue.
	/// </summary>
	public static unsafe string GetProcessingJobFilename(WProcessingListController* controller, int job)
	{
		XProcessingManager* manager = applicationController->processingManager;
		lock (GetQueueLock(manager))
		{
			XProcessingJob* found = FindProcessingJob(manager, job);
			return found == null ? "" : GetImageFilename(found->image);
		}
	}

	/// <summary>
	/// A waiting job moves above the one before it, the caller holding the queue lock. The first
	/// waiting job stays where it is; the job being processed is not among the waiting.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private static unsafe bool MoveWaitingJobUp(XProcessingManager* manager, int job)
	{
		XProcessingJob** previous = null;
		XProcessingJob** link = &manager->firstJob;
		while (*link != null && (*link)->identifier != job)
		{
			previous = link;
			link = &(*link)->next;
		}
		if (*link == null || previous == null)
		{
			return false;
		}
		XProcessingJob* moving = *link;
		*link = moving->next;
		moving->next = *previous;
		*previous = moving;
		return true;
	}

	/// <summary>
	/// Moves a waiting job up; returns whether it moved.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool MoveProcessingJobUp(WProcessingListController* controller, int job)
	{
		XProcessingManager* manager = applicationController->processingManager;
		bool moved;
		lock (GetQueueLock(manager))
		{
			moved = MoveWaitingJobUp(manager, job);
		}
		RepopulateProcessingLists(manager);
		return moved;
	}

	/// <summary>
	/// Moves a waiting job below the one after it; the last stays where it is.
	/// </summary>
	public static unsafe void MoveProcessingJobDown(WProcessingListController* controller, int job)
	{
		XProcessingManager* manager = applicationController->processingManager;
		lock (GetQueueLock(manager))
		{
			for (XProcessingJob* waiting = manager->firstJob; waiting != null; waiting = waiting->next)
			{
				if (waiting->identifier == job && waiting->next != null)
				{
					MoveWaitingJobUp(manager, waiting->next->identifier);
					break;
				}
			}
		}
		RepopulateProcessingLists(manager);
	}

	/// <summary>
	/// A waiting job leaves the queue; the job being processed is stopped by a soft abort of the
	/// processing thread, which then lets it go.
	/// </summary>
	public static unsafe void CancelProcessingJob(WProcessingListController* controller, int job)
	{
		XProcessingManager* manager = applicationController->processingManager;
		XProcessingJob* cancelled = null;
		lock (GetQueueLock(manager))
		{
			if (manager->currentJob != null && manager->currentJob->identifier == job)
			{
				GetServiceThread(&manager->service).DoSoftAbort();
			}
			XProcessingJob** link = &manager->firstJob;
			while (*link != null && (*link)->identifier != job)
			{
				link = &(*link)->next;
			}
			if (*link != null)
			{
				cancelled = *link;
				*link = cancelled->next;
				cancelled->next = null;
			}
			manager->processing = manager->currentJob != null || manager->firstJob != null;
		}
		DeleteLater(cancelled);
		RepopulateProcessingLists(manager);
	}

	/// <summary>
	/// An image that closes takes its jobs out of the queue first, and waits until the processing
	/// thread has let go of it.
	/// </summary>
	public static unsafe void CancelProcessingJobsOfImage(XBatchedImageImplementation* image)
	{
		XProcessingManager* manager = applicationController->processingManager;
		List<int> jobs = new List<int>();
		lock (GetQueueLock(manager))
		{
			for (XProcessingJob* job = manager->firstJob; job != null; job = job->next)
			{
				if (job->image == image)
				{
					jobs.Add(job->identifier);
				}
			}
			if (manager->currentJob != null && manager->currentJob->image == image)
			{
				jobs.Add(manager->currentJob->identifier);
			}
		}
		foreach (int job in jobs)
		{
			CancelProcessingJob(null, job);
		}
		while (manager->currentJob != null && manager->currentJob->image == image)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// While the queue is paused the job being processed goes on, but no other starts. Returns
	/// whether it is paused now.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool TogglePauseProcessing(WProcessingListController* controller)
	{
		XProcessingManager* manager = applicationController->processingManager;
		object queueLock = GetQueueLock(manager);
		bool paused;
		lock (queueLock)
		{
			paused = manager->paused = !manager->paused;
			Monitor.PulseAll(queueLock);
		}
		RepopulateProcessingLists(manager);
		return paused;
	}

	/// <summary>
	/// Tells the queue window how far the job being processed has gone.
	/// </summary>
	public static unsafe void UpdateProcessingProgress(WProcessingListController* controller)
	{
		XProcessingManager* manager = applicationController->processingManager;
		float fraction = 0f;
		lock (GetQueueLock(manager))
		{
			if (manager->currentJob != null && manager->currentJob->progress.steps != 0)
			{
				fraction = Math.Min(1f, ProgressBarFraction(&manager->currentJob->progress));
			}
		}
		GetQueueWindow(controller).UpdateProgressBarThreadSafely(fraction);
	}

	/// <summary>
	/// The queue window shows only the progress, or the queue as well.
	/// </summary>
	public static unsafe void ToggleShowOnlyProgress(WProcessingListController* controller)
	{
		controller->onlyShowingProgress = !controller->onlyShowingProgress;
		GetQueueWindow(controller).ShowOnlyProgress(controller->onlyShowingProgress);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetKeepOnTop(WProcessingListController* controller)
	{
		return controller->keepOnTop;
	}

	public static unsafe void ToggleKeepOnTop(WProcessingListController* controller)
	{
		controller->keepOnTop = !controller->keepOnTop;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsProcessingJobReady(WProcessingListController* controller, int job)
	{
		return GetJobStatus(applicationController->processingManager, job, false) == XProcessingStatus.kReadyForProcessing;
	}

	/// <summary>
	/// The job is the last in the queue (the one being processed when none waits).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsLastInProcessingQueue(WProcessingListController* controller, int job)
	{
		XProcessingManager* manager = applicationController->processingManager;
		lock (GetQueueLock(manager))
		{
			XProcessingJob* last = manager->currentJob;
			for (XProcessingJob* waiting = manager->firstJob; waiting != null; waiting = waiting->next)
			{
				last = waiting;
			}
			return last != null && last->identifier == job;
		}
	}

	/// <summary>
	/// The job is the first of the waiting jobs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsTopOfProcessingQueue(WProcessingListController* controller, int job)
	{
		XProcessingManager* manager = applicationController->processingManager;
		lock (GetQueueLock(manager))
		{
			return manager->firstJob != null && manager->firstJob->identifier == job;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsProcessingJobBeingProcessed(WProcessingListController* controller, int job)
	{
		return GetJobStatus(applicationController->processingManager, job, false) == XProcessingStatus.kBeingProcessed;
	}
}
