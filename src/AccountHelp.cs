/*
 * Shows a help screen where a spinner, filled from the help_array resource, picks which of five
 * help images is displayed. OnCreate wires the spinner's selection event and adapter, and the
 * handler maps the chosen position to a drawable.
 */
using System; 
using Android.App;
using Android.Content; 
using Android.OS;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Widget;

namespace AndroidElectricity
{
    [Activity(Label = "Account Help", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AccountHelp : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.AccountHelp);
            Spinner spinner = FindViewById<Spinner>(Resource.Id.spinnerAccountHelp);
            spinner.ItemSelected += new System.EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
            // The spinner's entries come from the help_array string array, so their order decides
            // which image each entry shows.
            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.help_array, Resource.Layout.simple_spinner_item);
            adapter.SetDropDownViewResource(Resource.Layout.simple_spinner_dropdown_item);

            spinner.Adapter = adapter;
        }
        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The image view is looked up again on every selection rather than kept in a field.
            ImageView image = FindViewById<ImageView>(Resource.Id.image_help);

            // Positions 0 to 4 map to accounthelp1 through accounthelp5, and any other position
            // leaves the current image unchanged. Example: picking the third entry gives position
            // 2 and shows accounthelp3.
            if (e.Position == 0)
            {
                image.SetImageResource(Resource.Drawable.accounthelp1);
            }
            if (e.Position == 1)
            {
                image.SetImageResource(Resource.Drawable.accounthelp2);
            }
            if (e.Position == 2)
            {
                image.SetImageResource(Resource.Drawable.accounthelp3);
            }
            if (e.Position == 3)
            {
                image.SetImageResource(Resource.Drawable.accounthelp4);
            }
            if (e.Position == 4)
            {
                image.SetImageResource(Resource.Drawable.accounthelp5);
            }

        }
    }
}
