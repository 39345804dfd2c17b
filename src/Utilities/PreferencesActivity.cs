/*
 * Shows a portrait-locked settings screen: the activity swaps its whole content area for a
 * fragment that builds its list of settings from the UserPreferences XML resource.
 */
using System;
using Android.OS;
using Android.Content;
using Android.App;
using Android.Preferences;
using Android.Content.PM;

namespace AndroidElectricity.Utilities
{
  [Activity(Label = "Preferences", ScreenOrientation = ScreenOrientation.Portrait)]
  public class PreferencesActivity: PreferenceActivity
  {
    public PreferencesActivity()
    {
    }

    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);

      var transaction = FragmentManager.BeginTransaction();
      // Android.Resource.Id.Content is the activity's root view, so the fragment fills the screen;
      // Replace removes any fragment already in that container, which leaves only one if OnCreate
      // runs again.
      transaction.Replace(Android.Resource.Id.Content, new _PreferencesFragment());
      transaction.Commit();
    }

  }

  public class _PreferencesFragment: PreferenceFragment {
    public _PreferencesFragment() 
    {
    }

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      AddPreferencesFromResource(Resource.Xml.UserPreferences);
    }
  }
}
