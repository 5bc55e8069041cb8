// Stand-in for the phone's touch screen and MAUI host, not a platform: it starts the app as the
// MAUI host does (MauiProgram.CreateMauiApp, the App's window, its MainPage) on the UI thread
// stand-in, and acts on the page's named elements one command at a time.
using System.Reflection;
using Microsoft.Maui.Dispatching;

namespace ElraVel.Host;

public sealed class Screen
{
	public UiThread Ui { get; }
	public ElraVel.MainPage Page { get; }

	Screen(UiThread ui, ElraVel.MainPage page)
	{
		Ui = ui;
		Page = page;
	}

	public static Screen Start()
	{
		var ui = new UiThread();
		DispatcherProvider.SetCurrent(ui);
		var page = ui.Run(() =>
		{
			var mauiApp = MauiProgram.CreateMauiApp();
			var app = (IApplication)mauiApp.Services.GetService(typeof(IApplication));
			// A host runs one app; the tests start a new one for each screen.
			Application.Current = (Application)app;
			var window = (Window)app.CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
			var page = (ElraVel.MainPage)window.Page;
			// A phone's views belong to its UI thread: a change made on another thread throws, here too.
			foreach (var element in page.GetVisualTreeDescendants().OfType<BindableObject>())
			{
				element.PropertyChanging += (sender, e) =>
				{
					if (ui.IsDispatchRequired)
					{
						throw new InvalidOperationException($"{e.PropertyName} changed off the UI thread");
					}
				};
			}
			return page;
		});
		return new Screen(ui, page);
	}

	/// <summary>
	/// Carries out one command line; returns what it prints ("" for most).
	/// </summary>
	public string Do(string line)
	{
		string[] parts = line.Split(' ', 3);
		string command = parts[0];
		string name = parts.Length > 1 ? parts[1] : "";
		string text = parts.Length > 2 ? parts[2] : "";
		if (command == "wait")
		{
			// A search has ended when the Start button reads Start again.
			while (Ui.Run(() => Find<Button>("startBtn").Text) != "Start")
			{
				Thread.Sleep(20);
			}
			return "";
		}
		return Ui.Run(() =>
		{
			switch (command)
			{
				case "type":
					Find<InputView>(name).Text = text.Replace("\\n", "\n");
					return "";
				case "check":
				case "uncheck":
					Find<CheckBox>(name).IsChecked = command == "check";
					return "";
				case "pick":
					var picker = Find<Picker>(name);
					int index = picker.ItemsSource != null
						? picker.ItemsSource.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(text)
						: picker.Items.IndexOf(text);
					if (index < 0)
					{
						throw new ArgumentException($"{name} has no item '{text}'");
					}
					picker.SelectedIndex = index;
					return "";
				case "click":
					Find<Button>(name).SendClicked();
					return "";
				case "tap":
				case "doubletap":
					Tap(Find<View>(name), command == "tap" ? 1 : 2);
					return "";
				case "show":
					return Show(Find<VisualElement>(name));
				default:
					throw new ArgumentException($"unknown command '{command}'");
			}
		});
	}

	T Find<T>(string name) where T : class
	{
		return Page.FindByName(name) as T ?? throw new ArgumentException($"no {typeof(T).Name} named '{name}'");
	}

	static void Tap(View view, int taps)
	{
		var recognizers = view.GestureRecognizers.OfType<TapGestureRecognizer>()
			.Where(r => r.NumberOfTapsRequired == taps).ToList();
		if (recognizers.Count == 0)
		{
			throw new ArgumentException($"nothing on this element takes {taps} tap(s)");
		}
		var sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);
		foreach (var recognizer in recognizers)
		{
			sendTapped.Invoke(recognizer, new object[] { view, null });
		}
	}

	static string Show(VisualElement element)
	{
		switch (element)
		{
			case Label label:
				return label.Text + (label.TextColor == Colors.Red ? " (red)" : "");
			case InputView input:
				return input.Text;
			case Button button:
				return button.Text;
			case CheckBox box:
				return box.IsChecked ? "checked" : "unchecked";
			case Picker picker:
				return picker.SelectedItem?.ToString() ?? "";
			case ProgressBar bar:
				return bar.Progress.ToString();
			default:
				return element.IsVisible ? "visible" : "hidden";
		}
	}
}
