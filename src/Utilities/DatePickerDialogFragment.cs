/*
 * Shows a date picker preset to a given date. The constructor stores the date and listener, and
 * OnCreateDialog builds the dialog from them, so the picked date goes straight to that listener.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;

namespace AndroidElectricity.Utilities
{
	public class DatePickerDialogFragment : Android.Support.V4.App.DialogFragment
	{
		readonly Android.App.DatePickerDialog.IOnDateSetListener mOnDateSetListener;
		DateTime mDate;
		Context mContext;

		public DatePickerDialogFragment (Context context, DateTime date, Android.App.DatePickerDialog.IOnDateSetListener listener)
		{
			mContext = context;
			mDate = date;
			mOnDateSetListener = listener;
		}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			// Android months run 0 to 11, so a March date (Month 3) is passed as 2, while year and
			// day pass unchanged.
			var dialog = new DatePickerDialog (Activity, mOnDateSetListener, mDate.Year, mDate.Month - 1, mDate.Day);
			return dialog;
		}
	}
}
