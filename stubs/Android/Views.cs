// Stand-in for the Android host (Mono.Android): the views, widgets, text events, keyboard and web view
// that the app's layouts hold and its code calls; Android.Device inflates them and delivers taps and typing.
using System;
using System.Linq;
using Android.App;
using Android.OS;

namespace Android.Views
{
	public class View
	{
		internal Activity activity;
		internal Widget.LinearLayout parent;

		public int Id { get; set; }
		public IBinder WindowToken => activity.window;
		public event EventHandler Click;

		internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None }

	public class InputMethodManager : Java.Lang.Object
	{
		private readonly Device device;

		internal InputMethodManager(Device device) { this.device = device; }

		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
		{
			if (device.keyboard != windowToken)
				return false;
			device.keyboard = null;
			return true;
		}
	}
}

namespace Android.Text
{
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(string text) { Text = text; }
		public string Text { get; }
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		private string text = "";

		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

		public string Text {
			get => text;
			set {
				text = value;
				TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(value));
			}
		}
	}

	public class EditText : TextView {}

	public class Button : TextView {}

	public class ImageButton : View {}

	public class RadioButton : Button
	{
		private bool isChecked;

		public bool Checked {
			get => isChecked;
			set {
				if (value && parent is RadioGroup)
					foreach (RadioButton other in activity.views.OfType<RadioButton>().Where(r => r.parent == parent))
						other.isChecked = false;
				isChecked = value;
			}
		}
	}

	public class LinearLayout : View {}

	public class RadioGroup : LinearLayout {}
}

namespace Android.Webkit
{
	public class WebViewClient {}

	public class WebView : Views.View
	{
		internal WebViewClient client;
		internal string url;

		public void SetWebViewClient(WebViewClient client) { this.client = client; }
		/// <summary>
		/// Only the address is recorded; nothing is fetched or rendered as an Android WebView would
		/// do.
		/// </summary>
		public void LoadUrl(string url) { this.url = url; }
	}
}
