// Stand-in for the Android host (Mono.Android): the activity, context, preference, task and Java
// object members that the app calls, run by Android.Device instead of a phone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
	}

	public class Activity : Content.Context
	{
		internal readonly List<View> views = new List<View>();
		internal readonly IBinder window = new Binder();

		public View CurrentFocus { get; internal set; }

		protected virtual void OnCreate(Bundle savedInstanceState) {}
		protected virtual void OnResume() {}
		protected virtual void OnPause() {}

		/// <summary>
		/// Unlike Android, which calls OnStart between OnCreate and OnResume, this stub goes
		/// straight from OnCreate to OnResume.
		/// </summary>
		internal void Create() { OnCreate(null); OnResume(); }
		internal void Resume() => OnResume();
		internal void Pause() => OnPause();

		public void SetContentView(int layoutResID) => device.Inflate(this, layoutResID);
		public T FindViewById<T>(int id) where T : View => (T)views.FirstOrDefault(v => v.Id == id);
		/// <summary>
		/// Android runs the action at once when called on the UI thread; this stub always queues it
		/// for the device's loop.
		/// </summary>
		public void RunOnUiThread(Action action) => device.Post(action);
	}
}

namespace Android.Content
{
	public abstract class Context
	{
		public const string InputMethodService = "input_method";
		internal Device device;

		public Resources Resources { get; } = new Resources();
		/// <summary>
		/// Every name but the input method service gives null here, where Android returns many
		/// other system services.
		/// </summary>
		public Java.Lang.Object GetSystemService(string name) => name == InputMethodService ? new InputMethodManager(device) : null;
		public void StartActivity(Type type) => device.StartActivity(type);
	}

	public interface ISharedPreferences
	{
		int GetInt(string key, int defValue);
		bool GetBoolean(string key, bool defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		void Apply();
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		public string GetString(int id) => Device.Strings.Value[Device.NameOf("String", id)];
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static Content.ISharedPreferences GetDefaultSharedPreferences(Content.Context context) => context.device.Preferences;
	}
}

namespace Android.OS
{
	public class Bundle {}

	public interface IBinder {}

	public class Binder : IBinder {}

	public abstract class AsyncTask
	{
		private Task<Java.Lang.Object> task;

		protected virtual void OnPreExecute() {}
		protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
		protected virtual void OnPostExecute(Java.Lang.Object result) {}

		/// <summary>
		/// Unlike Android, nothing stops a second Execute, and OnPostExecute runs on the pool
		/// thread rather than the UI thread.
		/// </summary>
		public AsyncTask Execute(params Java.Lang.Object[] @params)
		{
			OnPreExecute();
			task = Task.Run(() => {
				Java.Lang.Object result = DoInBackground(@params);
				OnPostExecute(result);
				return result;
			});
			return this;
		}

		public Java.Lang.Object Get() => task.Result;
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() {}
	}
}

namespace Android.Graphics {}

namespace Java.Lang
{
	public class Object
	{
		private readonly object value;

		public Object() {}
		private Object(object value) { this.value = value; }

		public static implicit operator Object(bool value) => new Object(value);
		public static explicit operator bool(Object o) => (bool)o.value;
	}
}

namespace Java.Lang.Ref {}

namespace Java.IO {}
