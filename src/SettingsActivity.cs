using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Text;
using Android.Preferences;
using Android.Content;
using Android.Views.InputMethods;

namespace Expire.Droid
{
	[Activity (Label = "Settings")]			
	public class SettingsActivity : Activity
	{

		private EditText catA;
		private EditText catC;
		private EditText catB;
		private bool showUTC;
		private RadioButton rBUtcFormat;
		private RadioButton rBLocalFormat;
		private int catADays;
		private int catBDays;
		private int catCDays;

		protected override void OnCreate(Bundle bundle)
		{

			base.OnCreate(bundle);

			//set view to settings
			SetContentView(Resource.Layout.Settings);

			//intialize variables
			catADays = catBDays = catCDays = 0;
			catA = FindViewById<EditText> (Resource.Id.et_cata_number);
			catB = FindViewById<EditText> (Resource.Id.et_catb_number);
			catC = FindViewById<EditText> (Resource.Id.et_catc_number);
			rBUtcFormat = FindViewById<RadioButton> (Resource.Id.rb_utc);
			rBLocalFormat = FindViewById<RadioButton> (Resource.Id.rb_local);

			//set up shared preferences
			ISharedPreferences mySharedPreferences = PreferenceManager.GetDefaultSharedPreferences (this);


			//assign values to local variables from preferences
			catADays = mySharedPreferences.GetInt("CatADays",30);
			// The defaults must match MainActivity.updateData so both screens show the same values
			// before anything has been saved.
			catBDays = mySharedPreferences.GetInt("CatBDays",60);
			catCDays = mySharedPreferences.GetInt("CatCDays",120);
			showUTC = mySharedPreferences.GetBoolean ("ShowUTCDate",true);

			//set radio buttons and update text views
			if (showUTC) {
				rBUtcFormat.Checked = true;
			}
			else {
				rBLocalFormat.Checked = true;
			}
			catA.Text = catADays.ToString();
			catB.Text = catBDays.ToString();
			catC.Text = catCDays.ToString();

			//add listeners to the textviews
			catA.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) => {
				// TryParse sets the field to 0 when the text is empty or not a number, and that 0
				// is saved at once. Each keystroke causes its own save.
				Int32.TryParse(e.Text.ToString(), out catADays);
				saveSharedPreferences();
			};
			catB.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) => {
				Int32.TryParse(e.Text.ToString(), out catBDays);
				saveSharedPreferences();
			};
			// When catC.Text is set above, these listeners are not attached yet, so filling the
			// fields does not trigger a save.
			catC.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) => {
				Int32.TryParse(e.Text.ToString(), out catCDays);
				saveSharedPreferences();
			};

			//add listener to the "more apps" button
			Button moreAppsButton = FindViewById<Button>(Resource.Id.more_apps_button);
			moreAppsButton.Click += (e,h) => {
				StartActivity(typeof(MoreAppsActivity));};


			//add listeners to radio buttons
			rBUtcFormat.Click += RadioButtonClick;
			rBLocalFormat.Click += RadioButtonClick;


		}



		//function to handle radio button clicks
		private void RadioButtonClick(object sender, EventArgs e) {

			//hide keyboard
			hideKeyboard ();

			//define action for UTC format button
			if (sender == rBUtcFormat) {
				// A sender that is neither button leaves showUTC unchanged, and the current value
				// is saved anyway.
				showUTC = true;
			} else if (sender == rBLocalFormat) {
				showUTC = false;
			}

			//save the settings to shared preferences
			saveSharedPreferences ();
		}

		//function to hide keyboard
		private void hideKeyboard() {
			InputMethodManager inputManager = (InputMethodManager)this.GetSystemService (Context.InputMethodService);
			// CurrentFocus is null when no view has focus; then no field holds the keyboard and nothing is hidden.
			inputManager.HideSoftInputFromWindow(this.CurrentFocus?.WindowToken, 0);
		}


		//function to save shared preferences
		private void saveSharedPreferences() {

			//set up shared preferences
			ISharedPreferences mySharedPreferences = PreferenceManager.GetDefaultSharedPreferences (this);
			ISharedPreferencesEditor preferencesEditor = mySharedPreferences.Edit();


			//set shared preferences
			preferencesEditor.PutInt ("CatADays",catADays);
			preferencesEditor.PutInt ("CatBDays",catBDays);
			preferencesEditor.PutInt ("CatCDays",catCDays);
			preferencesEditor.PutBoolean ("ShowUTCDate",showUTC);
			// Apply writes in the background and returns without waiting. MainActivity rereads the
			// values in OnResume.
			preferencesEditor.Apply ();
		}

	}
}
