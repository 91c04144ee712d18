using System;
using System.Threading;



/// <summary>Runs a native starting point on a managed thread.</summary>
partial class WmThread
{
  unsafe public WmThread(XThreadStartingPoint *startPoint, std.z *name_, bool createAtLowPriority)
	{
		this.name = Module.DotNetStringFromSTLString(name_);
		this.threadStartingPoint = startPoint;


		// The thread is created here but does not run until Start is called.
		CreateThread(createAtLowPriority);
	}

	/// <summary>Name-less version.</summary>
  unsafe public WmThread(XThreadStartingPoint *startPoint, bool createAtLowPriority)
	{
		this.threadStartingPoint = startPoint;

		CreateThread(createAtLowPriority);
	}

	/// <summary>Starts the thread.</summary>
	public void Start()
	{
		myThread.Start();
	}
	/// <summary>Stops the thread, or at least, sends an abort message to it.</summary>
	public void Stop()
	{
		// Aborts only a thread that has started and not finished, then waits for it to end.
		if (myThread != null && (myThread.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped)) == 0)
		{
			myThread.Abort();
			// Join blocks the caller until the aborted thread has unwound.
			myThread.Join();
		}
	}
	/// <summary>Passes an exception to the underlying thread, where a function called to take care of in-flight processes can catch it and then shut down.</summary>
	public void DoSoftAbort()
	{
		// No null check here, unlike in Stop and Join.
		if ((myThread.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped)) == 0)
		{
			// The state object lets the thread's abort handler tell a soft abort from a plain
			// Stop.
			myThread.Abort(new object());
		}
	}

	/// <summary>Joins the thread.</summary>
	public void Join()
	{
		if (myThread != null)
		{
			myThread.Join();
		}
	}

	private Thread myThread;
	private String name = null;
  unsafe private XThreadStartingPoint *threadStartingPoint;

	private void CreateThread(bool isLowPriority)
	{
          ThreadStart threadFunction = new ThreadStart(MyThreadFunction);

		myThread = new Thread(threadFunction);
		if (isLowPriority) myThread.Priority = ThreadPriority.BelowNormal;


		if (name != null)
		{
			myThread.Name = name;
		}

		// A foreground thread keeps the process alive until it finishes.
		myThread.IsBackground = false;
	}

	/// <summary>Runs the function the starting point names.</summary>
	private unsafe void MyThreadFunction()
	{
		Module.RunThreadStartingPoint(threadStartingPoint);
	}
}
