// Stand-in for the host's main thread (Essentials' MainThread), not the real one: on plain net10.0
// Essentials' MainThread.BeginInvokeOnMainThread throws, so this class, in the app's own namespace,
// shadows it for the solver files and hands each action to the MAUI dispatcher of the running app.
namespace ElraVel;

public static class MainThread
{
	public static void BeginInvokeOnMainThread(Action action)
	{
		Application.Current.Dispatcher.Dispatch(action);
	}
}
