/*
 * xUnit tests run the app on Android.Device, with no phone. Each test builds a Device over its own
 * new data folder, starts the launcher activity, and then drives it through Command strings such
 * as `tap` and `back`. The tests read the resulting views back by their resource ids. The checks
 * cover the main screen's defaults and its refresh, settings that persist across a restart, an
 * empty count, the More Apps web view and the update task's result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Android;
using Android.Widget;
using Expire.Droid;
using Xunit;

namespace Expire.Droid.Tests
{
	public class ExpireTests
	{
		/// <summary>
		/// A fresh GUID folder keeps preferences saved by one test or by an earlier run out of the
		/// next one; the folder is not created until a save happens.
		/// </summary>
		private static string NewDataFolder() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		private static string Text(Device device, int id) => device.Top.FindViewById<TextView>(id).Text;

		/// <summary>
		/// Dates are compared at day precision, so a test that crosses midnight in between could
		/// fail. For example, with days 60 the sublabel must read "60 days".
		/// </summary>
		private static void AssertCategory(Device device, int sublabel, int future, int past, int days, DateTime now)
		{
			Assert.Equal(days + " days", Text(device, sublabel));
			Assert.Equal(now.AddDays(days).ToString("MMM dd, yyyy"), Text(device, future));
			Assert.Equal(now.AddDays(-days).ToString("MMM dd, yyyy"), Text(device, past));
		}

		[Fact]
		public void MainScreenShowsTheDefaultsAndTicks()
		{
			var device = new Device(NewDataFolder());
			device.Start();
			DateTime now = DateTime.UtcNow;

			Assert.IsType<MainActivity>(device.Top);
			Assert.Equal("UTC", Text(device, Resource.Id.utc_label));
			DateTime shown = DateTime.ParseExact(Text(device, Resource.Id.utc_date), "MMM dd, yyyy h:mm tt", CultureInfo.CurrentCulture);
			// The shown time has minute precision and was taken before now was read, so the
			// difference lies between zero and about a minute; two minutes leaves slack.
			Assert.InRange(now - shown, TimeSpan.Zero, TimeSpan.FromMinutes(2));
			AssertCategory(device, Resource.Id.cata_sublabel, Resource.Id.cata_future_date, Resource.Id.cata_past_date, 30, now);
			AssertCategory(device, Resource.Id.catb_sublabel, Resource.Id.catb_future_date, Resource.Id.catb_past_date, 60, now);
			AssertCategory(device, Resource.Id.catc_sublabel, Resource.Id.catc_future_date, Resource.Id.catc_past_date, 120, now);

			device.Top.FindViewById<TextView>(Resource.Id.cata_future_date).Text = "";
			Thread.Sleep(1500);
			// The empty command first runs whatever the app posted to the UI queue during the
			// wait. The blanked field is refilled only if the app posted a refresh within 1.5
			// seconds.
			device.Command("");
			Assert.Equal(DateTime.UtcNow.AddDays(30).ToString("MMM dd, yyyy"), Text(device, Resource.Id.cata_future_date));
		}

		[Fact]
		public void SettingsAreSavedAndShownOnTheMainScreenAfterARestart()
		{
			string data = NewDataFolder();
			var device = new Device(data);
			device.Start();
			device.Command("tap settingsButton");

			Assert.IsType<SettingsActivity>(device.Top);
			Assert.Equal("30", Text(device, Resource.Id.et_cata_number));
			Assert.Equal("60", Text(device, Resource.Id.et_catb_number));
			Assert.Equal("120", Text(device, Resource.Id.et_catc_number));
			RadioButton utc = device.Top.FindViewById<RadioButton>(Resource.Id.rb_utc);
			RadioButton local = device.Top.FindViewById<RadioButton>(Resource.Id.rb_local);
			Assert.True(utc.Checked);
			// Opening settings must not write anything; the file only appears once preferences are
			// applied.
			Assert.False(Directory.Exists(data));

			Assert.EndsWith("keyboard: shown", device.Command("type et_catb_number 45"));
			// Typing marks the keyboard shown, and only InputMethodManager.HideSoftInputFromWindow
			// clears it. So the radio's click handler has to hide it.
			Assert.EndsWith("keyboard: hidden", device.Command("tap rb_local"));
			Assert.False(utc.Checked);
			Assert.True(local.Checked);
			// Leaving settings must save the values, and the main screen must show them when it
			// resumes.
			device.Command("back");

			AssertSaved(device);
			// A second Device reads the preference file anew, so this proves the values reached
			// disk and were not only kept in memory.
			var restarted = new Device(data);
			restarted.Start();
			AssertSaved(restarted);
		}

		private static void AssertSaved(Device device)
		{
			Assert.IsType<MainActivity>(device.Top);
			Assert.Equal("Local", Text(device, Resource.Id.utc_label));
			// Local time is expected here because Local was selected.
			AssertCategory(device, Resource.Id.catb_sublabel, Resource.Id.catb_future_date, Resource.Id.catb_past_date, 45, DateTime.Now);
			AssertCategory(device, Resource.Id.cata_sublabel, Resource.Id.cata_future_date, Resource.Id.cata_past_date, 30, DateTime.Now);
		}

		[Fact]
		public void AnEmptyCountSavesZero()
		{
			var device = new Device(NewDataFolder());
			device.Start();
			device.Command("tap settingsButton");
			// The trailing space makes Split give a third word that is empty, so the field's text
			// is set to "" and the test expects it to be saved as 0 days.
			device.Command("type et_cata_number ");
			device.Command("back");

			AssertCategory(device, Resource.Id.cata_sublabel, Resource.Id.cata_future_date, Resource.Id.cata_past_date, 0, DateTime.UtcNow);
		}

		[Fact]
		public void MoreAppsShowsTheWebViewAndGoesBackToSettings()
		{
			var device = new Device(NewDataFolder());
			device.Start();
			string settings = device.Command("tap settingsButton");

			string moreApps = device.Command("tap more_apps_button");
			Assert.IsType<MoreAppsActivity>(device.Top);
			Assert.Contains("webView1: http://moreapps.example/moreapps/ (a WebViewClient keeps links inside)", moreApps);

			// Back from More Apps must resume settings and render exactly the screen seen before.
			Assert.Equal(settings, device.Command("back"));
		}

		[Fact]
		public void UpdateTimeTaskYieldsTrue()
		{
			// Get blocks until the background work ends; the explicit operator then unwraps the
			// Java object into a bool.
			Assert.True((bool)new UpdateTimeTask().Execute().Get());
		}
	}
}
