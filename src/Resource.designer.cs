#pragma warning disable 1591

namespace Expire.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int ic_settings_white_48dp = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int icon = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int moreapps = 2130837506;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f050008
			public const int cata_data_layout = 2131034120;
			
			// aapt resource value: 0x7f05000a
			public const int cata_future_date = 2131034122;
			
			// aapt resource value: 0x7f050007
			public const int cata_header_layout = 2131034119;
			
			// aapt resource value: 0x7f050004
			public const int cata_layout = 2131034116;
			
			// aapt resource value: 0x7f050020
			public const int cata_num_days_label = 2131034144;
			
			// aapt resource value: 0x7f050009
			public const int cata_past_date = 2131034121;
			
			// aapt resource value: 0x7f05001f
			public const int cata_settings_layout = 2131034143;
			
			// aapt resource value: 0x7f050005
			public const int cata_sublabel = 2131034117;
			
			// aapt resource value: 0x7f050011
			public const int catb_data_layout = 2131034129;
			
			// aapt resource value: 0x7f050013
			public const int catb_future_date = 2131034131;
			
			// aapt resource value: 0x7f05000e
			public const int catb_header_layout = 2131034126;
			
			// aapt resource value: 0x7f05000b
			public const int catb_layout = 2131034123;
			
			// aapt resource value: 0x7f050023
			public const int catb_num_days_label = 2131034147;
			
			// aapt resource value: 0x7f050012
			public const int catb_past_date = 2131034130;
			
			// aapt resource value: 0x7f050022
			public const int catb_settings_layout = 2131034146;
			
			// aapt resource value: 0x7f05000c
			public const int catb_sublabel = 2131034124;
			
			// aapt resource value: 0x7f050018
			public const int catc_data_layout = 2131034136;
			
			// aapt resource value: 0x7f05001a
			public const int catc_future_date = 2131034138;
			
			// aapt resource value: 0x7f050017
			public const int catc_header_layout = 2131034135;
			
			// aapt resource value: 0x7f050014
			public const int catc_layout = 2131034132;
			
			// aapt resource value: 0x7f050026
			public const int catc_num_days_label = 2131034150;
			
			// aapt resource value: 0x7f050019
			public const int catc_past_date = 2131034137;
			
			// aapt resource value: 0x7f050025
			public const int catc_settings_layout = 2131034149;
			
			// aapt resource value: 0x7f050015
			public const int catc_sublabel = 2131034133;
			
			// aapt resource value: 0x7f05001b
			public const int copyright = 2131034139;
			
			// aapt resource value: 0x7f050006
			public const int divider1 = 2131034118;
			
			// aapt resource value: 0x7f05000d
			public const int divider2 = 2131034125;
			
			// aapt resource value: 0x7f050016
			public const int divider3 = 2131034134;
			
			// aapt resource value: 0x7f050021
			public const int et_cata_number = 2131034145;
			
			// aapt resource value: 0x7f050024
			public const int et_catb_number = 2131034148;
			
			// aapt resource value: 0x7f050027
			public const int et_catc_number = 2131034151;
			
			// aapt resource value: 0x7f05001e
			public const int more_apps_button = 2131034142;
			
			// aapt resource value: 0x7f05002b
			public const int rb_local = 2131034155;
			
			// aapt resource value: 0x7f05002a
			public const int rb_utc = 2131034154;
			
			// aapt resource value: 0x7f050029
			public const int rbgroup = 2131034153;
			
			// aapt resource value: 0x7f050028
			public const int rggroup_header = 2131034152;
			
			// aapt resource value: 0x7f050003
			public const int settingsButton = 2131034115;
			
			// aapt resource value: 0x7f05001d
			public const int settings_label = 2131034141;
			
			// aapt resource value: 0x7f05000f
			public const int textView3 = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int textView4 = 2131034128;
			
			// aapt resource value: 0x7f050002
			public const int utc_date = 2131034114;
			
			// aapt resource value: 0x7f050000
			public const int utc_date_layout = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int utc_label = 2131034113;
			
			// aapt resource value: 0x7f05001c
			public const int webView1 = 2131034140;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int MoreApps = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Settings = 2130903042;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040000
			public const int app_name = 2130968576;
			
			// aapt resource value: 0x7f040003
			public const int category_a = 2130968579;
			
			// aapt resource value: 0x7f040006
			public const int category_a_days = 2130968582;
			
			// aapt resource value: 0x7f040004
			public const int category_b = 2130968580;
			
			// aapt resource value: 0x7f040007
			public const int category_b_days = 2130968583;
			
			// aapt resource value: 0x7f040005
			public const int category_c = 2130968581;
			
			// aapt resource value: 0x7f040008
			public const int category_c_days = 2130968584;
			
			// aapt resource value: 0x7f040016
			public const int copy_right = 2130968598;
			
			// aapt resource value: 0x7f040014
			public const int days = 2130968596;
			
			// aapt resource value: 0x7f040013
			public const int days_hint = 2130968595;
			
			// aapt resource value: 0x7f04000a
			public const int expiration_dates = 2130968586;
			
			// aapt resource value: 0x7f040009
			public const int expired_dates = 2130968585;
			
			// aapt resource value: 0x7f04000b
			public const int future = 2130968587;
			
			// aapt resource value: 0x7f040002
			public const int local = 2130968578;
			
			// aapt resource value: 0x7f040012
			public const int local_time = 2130968594;
			
			// aapt resource value: 0x7f040015
			public const int more_apps = 2130968597;
			
			// aapt resource value: 0x7f04000e
			public const int number_of_days = 2130968590;
			
			// aapt resource value: 0x7f04000c
			public const int past = 2130968588;
			
			// aapt resource value: 0x7f04000f
			public const int setting_inst = 2130968591;
			
			// aapt resource value: 0x7f04000d
			public const int settings = 2130968589;
			
			// aapt resource value: 0x7f040010
			public const int time = 2130968592;
			
			// aapt resource value: 0x7f040001
			public const int utc = 2130968577;
			
			// aapt resource value: 0x7f040011
			public const int utc_zulu = 2130968593;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
