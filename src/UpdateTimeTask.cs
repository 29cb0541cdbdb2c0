/*
 * An AsyncTask whose background step sleeps one second on a worker thread and then returns true.
 * The pre-execute and post-execute steps only call their base methods.
 */
using System;
using Android.OS;
using Android.Widget;
using Java.Lang;
using System.Threading;

namespace Expire.Droid
{
	public class UpdateTimeTask : AsyncTask
	{
		public UpdateTimeTask()
		{

		}
		protected override void OnPreExecute()
		{
			//call the base method
			base.OnPreExecute();
		}
		protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
		{
			//simulate timeout
			System.Threading.Thread.Sleep(1000);
			return true;
		}
		protected override void OnPostExecute(Java.Lang.Object result)
		{
			//call the base method
			base.OnPostExecute(result);
		}
	}

}
