using Android.App;
using Android.OS;
using Android.Widget;
using Java.IO;
using Android.Content.Res;
using Android.Webkit;

namespace Expire.Droid
{
	[Activity (Label = "More Apps")]			
	public class MoreAppsActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			//call the base function
			base.OnCreate (bundle);

			//set the layout view to more apps
			SetContentView(Resource.Layout.MoreApps);

			//initialize WebView
			WebView myWebView = FindViewById<WebView>(Resource.Id.webView1);
			// Setting a WebViewClient keeps link navigation inside this WebView, so links are not
			// handed to an outside browser.
			myWebView.SetWebViewClient (new WebViewClient()); 
			//give URL
			myWebView.LoadUrl("http://moreapps.example/moreapps/");
		}
	}
}
