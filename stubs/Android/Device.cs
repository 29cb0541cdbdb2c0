// Stand-in for the Android host: the device. It starts the launcher activity, inflates layouts, runs
// the UI thread's queue, keeps the default shared preferences in a file and shows each screen on the
// console, where it takes the commands `tap ID`, `type ID TEXT` and `back`.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android
{
	public class Device
	{
		private static readonly Type Launcher = typeof(Device).Assembly.GetTypes()
			.First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
		private static readonly XNamespace AndroidXml = "http://schemas.android.com/apk/res/android";
		internal static readonly Lazy<Dictionary<string, string>> Strings = new Lazy<Dictionary<string, string>>(() =>
			XDocument.Load(ResourceFile("values", "Strings.xml")).Root.Elements().ToDictionary(e => (string)e.Attribute("name"), e => e.Value));

		private readonly string dataFolder;
		private readonly List<Activity> screens = new List<Activity>();
		private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		private SharedPreferences preferences;
		internal IBinder keyboard;

		public Device(string dataFolder) { this.dataFolder = dataFolder; }

		public Activity Top => screens.LastOrDefault();

		public static void Main()
		{
			var device = new Device("device-data");
			Console.WriteLine(device.Start());
			new System.Threading.Thread(() => {
				for (string line; (line = Console.ReadLine()) != null;) {
					string command = line;
					device.Post(() => Console.WriteLine(device.Execute(command)));
				}
				device.Post(() => device.screens.Clear());
			}) { IsBackground = true }.Start();
			while (device.Top != null)
				device.queue.Take()();
		}

		public string Start()
		{
			StartActivity(Launcher);
			return Screen();
		}

		// Runs what is queued for the UI thread, then the command, and returns the screen.
		public string Command(string line)
		{
			while (queue.TryTake(out Action action))
				action();
			return Execute(line);
		}

		internal void Post(Action action) => queue.Add(action);

		internal ISharedPreferences Preferences => preferences ??= new SharedPreferences(Path.Combine(dataFolder, "shared_prefs", "default.xml"));

		internal void StartActivity(Type type)
		{
			// Android also stops the covered activity; this stub only pauses it.
			Top?.Pause();
			var activity = (Activity)Activator.CreateInstance(type);
			activity.device = this;
			screens.Add(activity);
			activity.Create();
		}

		internal void Inflate(Activity activity, int layout)
		{
			activity.views.Clear();
			var made = new Dictionary<XElement, View>();
			foreach (XElement e in XDocument.Load(ResourceFile("layout", NameOf("Layout", layout) + ".axml")).Descendants()) {
				var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + e.Name.LocalName)
					?? typeof(View).Assembly.GetType("Android.Webkit." + e.Name.LocalName));
				view.activity = activity;
				view.parent = e.Parent == null ? null : (LinearLayout)made[e.Parent];
				made[e] = view;
				activity.views.Add(view);
				string id = (string)e.Attribute(AndroidXml + "id"), text = (string)e.Attribute(AndroidXml + "text");
				if (id != null)
					view.Id = ValueOf("Id", id.Substring(id.IndexOf('/') + 1));
				if (text != null && view is TextView textView)
					textView.Text = text.StartsWith("@string/") ? Strings.Value[text.Substring(8)] : text;
				if (view is RadioButton radio)
					radio.Checked = (bool?)e.Attribute(AndroidXml + "checked") == true;
			}
			activity.CurrentFocus = activity.views.OfType<EditText>().FirstOrDefault();
		}

		private string Execute(string line)
		{
			string[] words = line.Split(' ', 3);
			View view = words.Length > 1 && ResourceType("Id").GetField(words[1]) != null
				? Top.FindViewById<View>(ValueOf("Id", words[1])) : null;
			switch (words[0]) {
			case "" when words.Length == 1:
				break;
			// Android finishes the activity on back, calling OnPause, OnStop and OnDestroy; here
			// only OnPause runs before the activity is dropped.
			case "back" when words.Length == 1:
				Top.Pause();
				screens.Remove(Top);
				Top?.Resume();
				break;
			case "tap" when words.Length == 2:
				if (view == null)
					return "no view with the id " + words[1];
				if (view is RadioButton radio)
					radio.Checked = true;
				view.PerformClick();
				break;
			case "type" when words.Length > 1:
				if (!(view is EditText field))
					return "no field with the id " + words[1];
				Top.CurrentFocus = field;
				keyboard = Top.window;
				field.Text = words.Length > 2 ? words[2] : "";
				break;
			default:
				return "unknown command: " + line;
			}
			return Screen();
		}

		private string Screen()
		{
			if (Top == null)
				return "(the app has ended)";
			var screen = new StringBuilder("== " + Top.GetType().GetCustomAttribute<ActivityAttribute>().Label + "\n");
			foreach (View view in Top.views.Where(v => v.Id != 0))
				screen.Append(NameOf("Id", view.Id) + ": " + view switch {
					RadioButton radio => (radio.Checked ? "(x) " : "( ) ") + radio.Text,
					TextView textView => textView.Text,
					WebView web => web.url + (web.client != null ? " (a WebViewClient keeps links inside)" : ""),
					_ => ""
				} + "\n");
			return screen + "keyboard: " + (keyboard == Top.window ? "shown" : "hidden");
		}

		private static string ResourceFile(string folder, string name) => Path.Combine(AppContext.BaseDirectory, "Resources", folder, name);

		private static Type ResourceType(string kind) => Launcher.Assembly.GetType(Launcher.Namespace + ".Resource+" + kind);

		internal static string NameOf(string kind, int value) => ResourceType(kind).GetFields().First(f => (int)f.GetValue(null) == value).Name;

		private static int ValueOf(string kind, string name) => (int)ResourceType(kind).GetField(name).GetValue(null);

		// The default store, in Android's XML form; read on first use, written by Apply.
		private class SharedPreferences : ISharedPreferences
		{
			private readonly string file;
			private readonly Dictionary<string, object> values;

			public SharedPreferences(string file)
			{
				this.file = file;
				// Only int and boolean entries are read, while Android's store also holds strings,
				// longs, floats and string sets.
				values = !File.Exists(file) ? new Dictionary<string, object>() : XDocument.Load(file).Root.Elements()
					.ToDictionary(e => (string)e.Attribute("name"), e => e.Name == "int" ? (object)(int)e.Attribute("value") : (bool)e.Attribute("value"));
			}

			public int GetInt(string key, int defValue) => values.TryGetValue(key, out object value) ? (int)value : defValue;
			public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out object value) ? (bool)value : defValue;
			public ISharedPreferencesEditor Edit() => new Editor(this);

			private class Editor : ISharedPreferencesEditor
			{
				private readonly SharedPreferences preferences;
				private readonly Dictionary<string, object> changes = new Dictionary<string, object>();

				public Editor(SharedPreferences preferences) { this.preferences = preferences; }

				public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
				public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }

				/// <summary>
				/// Android's Apply updates memory at once but writes the file in the background;
				/// this stub writes the whole map to disk before returning.
				/// </summary>
				public void Apply()
				{
					foreach (KeyValuePair<string, object> change in changes)
						preferences.values[change.Key] = change.Value;
					Directory.CreateDirectory(Path.GetDirectoryName(preferences.file));
					new XElement("map", preferences.values.Select(p => new XElement(p.Value is int ? "int" : "boolean",
						new XAttribute("name", p.Key), new XAttribute("value", p.Value)))).Save(preferences.file);
				}
			}
		}
	}
}
