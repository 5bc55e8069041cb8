// Stand-in for the host's UI thread and its MAUI dispatcher, not a platform's: one thread that runs
// the dispatched actions in order, with a SynchronizationContext so that awaits in the page's
// handlers come back to it.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace ElraVel.Host;

public sealed class UiThread : IDispatcher, IDispatcherProvider
{
	readonly BlockingCollection<Action> queue = new();
	readonly Thread thread;

	public UiThread()
	{
		thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
		thread.Start();
	}

	void Loop()
	{
		SynchronizationContext.SetSynchronizationContext(new Context(this));
		foreach (var action in queue.GetConsumingEnumerable())
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
		}
	}

	public bool IsDispatchRequired => Thread.CurrentThread != thread;

	public bool Dispatch(Action action)
	{
		queue.Add(action);
		return true;
	}

	public bool DispatchDelayed(TimeSpan delay, Action action)
	{
		Task.Delay(delay).ContinueWith(_ => Dispatch(action));
		return true;
	}

	public IDispatcherTimer CreateTimer() => throw new NotSupportedException("no timers in the host stand-in");

	public IDispatcher GetForCurrentThread() => Thread.CurrentThread == thread ? this : null;

	/// <summary>
	/// Runs the function on the UI thread and waits for its result; its exception comes back here.
	/// </summary>
	public T Run<T>(Func<T> function)
	{
		var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
		Dispatch(() =>
		{
			try
			{
				done.SetResult(function());
			}
			catch (Exception e)
			{
				done.SetException(e);
			}
		});
		return done.Task.GetAwaiter().GetResult();
	}

	sealed class Context : SynchronizationContext
	{
		readonly UiThread ui;

		public Context(UiThread ui)
		{
			this.ui = ui;
		}

		public override void Post(SendOrPostCallback d, object state) => ui.Dispatch(() => d(state));

		public override void Send(SendOrPostCallback d, object state)
		{
			if (ui.IsDispatchRequired)
			{
				ui.Run(() => { d(state); return 0; });
			}
			else
			{
				d(state);
			}
		}

		public override SynchronizationContext CreateCopy() => this;
	}
}
