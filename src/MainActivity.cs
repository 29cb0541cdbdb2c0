/*
 * Shows the current time in UTC or local time, and for each of three day counts the dates that
 * many days after and before it. updateData reads the day counts and the UTC flag from the default
 * shared preferences, then calls updateLabels, which writes the "N days" sublabels and calls
 * updateUI to recompute every date. A one-second timer refreshes the dates while the activity is
 * in the foreground. OnResume re-reads the preferences, so values changed in SettingsActivity
 * appear when the user returns.
 */
using System;
using System.Timers;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Runtime;
using Android.Preferences;
using Android.Content;
using Android.Content.Res;
using Java.Lang.Ref;
using Android.Graphics;

namespace Expire.Droid
{
	[Activity (Label = "Expire", MainLauncher = true, Icon = "@drawable/icon")]
	public class MainActivity : Activity
	{

		//days variables
		private int catADays;
		private int catBDays;
		private int catCDays;
		private bool showUTC;
		private DateTime date;
		private Timer _timer;
		private string utcDateFormat = "MMM dd, yyyy h:mm tt";
		private string displayedDateFormat = "MMM dd, yyyy";


		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Set our view from the "main" layout resource
			SetContentView (Resource.Layout.Main);

			// The views from SetContentView must exist before this call, because updateData ends
			// in FindViewById lookups through updateLabels and updateUI.
			updateData ();

			//initialize settings button and add click event
			ImageButton settingsButton = FindViewById<ImageButton>(Resource.Id.settingsButton);
			settingsButton.Click += (e,h) => {
				StartActivity(typeof(SettingsActivity));
			};

			// The timer is created here so that OnResume, which runs after OnCreate, can call
			// Start on it.
			_timer = new Timer ();
			_timer.Interval = 1000;
			_timer.Elapsed += new ElapsedEventHandler( OnTimedEvent );	
			_timer.Enabled = true;
		}

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread. Views may only be changed on
		/// the UI thread, so the refresh is posted there.
		/// </summary>
		private void OnTimedEvent(object sender, ElapsedEventArgs e) {
			// Need update back on main thread.
			RunOnUiThread(() => {
				updateUI();
			});
		}

		/// <summary>
		/// Preferences are re-read on every resume so that edits made in the settings screen take
		/// effect. The timer restarts after OnPause stopped it.
		/// </summary>
		protected override void OnResume () {
			updateData ();
			updateUI ();
			updateDateFormatLabel ();
			_timer.Start ();
			base.OnResume ();
		}

		protected override void OnPause () {
			_timer.Stop ();
			base.OnPause ();
		}

		private void updateDateFormatLabel() {
			TextView utcLabel = FindViewById<TextView> (Resource.Id.utc_label);

			if (showUTC) {
				utcLabel.Text = Resources.GetString(Resource.String.utc);
			} else {
				utcLabel.Text = Resources.GetString(Resource.String.local);
			}
		}

		//updates the UI
		public void updateUI() {
		
			//initialize the text views
			TextView utcDateView = FindViewById<TextView>(Resource.Id.utc_date);
			TextView cataFutureDate = FindViewById<TextView>(Resource.Id.cata_future_date);
			TextView cataPastDate = FindViewById<TextView>(Resource.Id.cata_past_date);
			TextView catbFutureDate = FindViewById<TextView>(Resource.Id.catb_future_date);
			TextView catbPastDate = FindViewById<TextView>(Resource.Id.catb_past_date);
			TextView catcFutureDate = FindViewById<TextView>(Resource.Id.catc_future_date);
			TextView catcPastDate = FindViewById<TextView>(Resource.Id.catc_past_date);


			// The timestamp is taken once per refresh, so every date shown in one refresh uses the
			// same instant.
			if (showUTC) {
				date = DateTime.UtcNow;
			} else {
				date = DateTime.Now.ToLocalTime ();
			}

			//set the UTC time and dates
			utcDateView.Text = date.ToString(utcDateFormat);
			//set the cat x dates
			cataFutureDate.Text = date.AddDays (catADays).ToString (displayedDateFormat);
			// Multiplying by -1 gives the past date. For 30 days, the future date is now plus 30
			// days and the past date is now minus 30 days. The time of day is kept but not shown
			// by displayedDateFormat.
			cataPastDate.Text = date.AddDays (catADays * -1).ToString (displayedDateFormat);

			catbFutureDate.Text = date.AddDays (catBDays).ToString (displayedDateFormat);
			catbPastDate.Text = date.AddDays (catBDays * -1).ToString (displayedDateFormat);

			catcFutureDate.Text = date.AddDays (catCDays).ToString (displayedDateFormat);
			catcPastDate.Text = date.AddDays (catCDays * -1).ToString (displayedDateFormat);
		}

		//updates labels with a days to display
		private void updateLabels() {
			
			TextView catASubLabel = FindViewById<TextView> (Resource.Id.cata_sublabel);
			TextView catBSubLabel = FindViewById<TextView> (Resource.Id.catb_sublabel);
			TextView catCSubLabel = FindViewById<TextView> (Resource.Id.catc_sublabel);

			catASubLabel.Text = catADays.ToString() +  " " + Resources.GetString(Resource.String.days);
			catBSubLabel.Text = catBDays.ToString () + " " + Resources.GetString(Resource.String.days);
			catCSubLabel.Text = catCDays.ToString() + " " + Resources.GetString(Resource.String.days);

			updateUI ();
		}

		//updates day data (shared preferences)
		private void updateData() {

			ISharedPreferences mySharedPreferences = PreferenceManager.GetDefaultSharedPreferences (this);

			// The keys and the defaults 30, 60 and 120 match those used by SettingsActivity. The
			// defaults apply until a value has been saved.
			catADays = mySharedPreferences.GetInt ("CatADays", 30);
			catBDays = mySharedPreferences.GetInt ("CatBDays", 60);
			catCDays = mySharedPreferences.GetInt ("CatCDays", 120);
			showUTC = mySharedPreferences.GetBoolean ("ShowUTCDate", true);

			updateLabels ();
		}

	}
}
