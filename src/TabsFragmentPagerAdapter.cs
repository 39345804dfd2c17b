using Android.App;
using Android.Support.V4.App;
using Java.Lang;

namespace AndroidElectricity
{
	/// <summary>
	/// The account screen's pages. Every page reports PositionNone, so NotifyDataSetChanged runs
	/// the pages' OnCreateView again with their current values.
	/// </summary>
	public class TabsFragmentPagerAdapter : FragmentPagerAdapter
	{
		private readonly Android.Support.V4.App.Fragment[] fragments;
		private readonly ICharSequence[] titles;

		public TabsFragmentPagerAdapter (Android.Support.V4.App.FragmentManager fm, Android.Support.V4.App.Fragment[] fragments, ICharSequence[] titles) : base (fm)
		{
			this.fragments = fragments;
			this.titles = titles;
		}

		public override int Count => fragments.Length;

		public override Android.Support.V4.App.Fragment GetItem (int position) => fragments [position];

		public override ICharSequence GetPageTitleFormatted (int position) => titles [position];

		public override int GetItemPosition (Object objectValue) => PositionNone;

		/// <summary>
		/// Position 0, the bill tab, first takes the activity's Today's-bill and billing-period
		/// values; then every page is drawn again.
		/// </summary>
		public void Update (int position, Activity activity, bool flag)
		{
			if (position == 0) {
				var source = (DisplayDataActivity)activity;
				var bill = (BillDetailsFragment)fragments [0];
				bill.SPNameVal = source.SPNameVal;
				bill.BillDateVal = source.BillDateVal;
				bill.DueDateVal = source.DueDateVal;
				bill.MeterReadingVal = source.MeterReadingVal;
				bill.CurrentAmountVal = source.CurrentAmountVal;
				bill.CurrentTaxVal = source.CurrentTaxVal;
				bill.PreviousAmountVal = source.PreviousAmountVal;
				bill.PreviousTaxVal = source.PreviousTaxVal;
				bill.TotalOutstandingVal = source.TotalOutstandingVal;
				bill.readingDateVal = source.readingDateVal;
			}
			NotifyDataSetChanged ();
		}
	}
}
