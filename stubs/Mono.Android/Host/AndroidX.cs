// Stand-in for the AndroidX libraries (AppCompat, Fragment, Core) the app calls, host side. A
// FragmentTabHost shows its current tab's fragment in its container on the UI queue: the fragment
// is created from the tab's class with the tab's arguments, attached to the activity and taken
// through OnCreate, OnCreateView and OnResume; the tab it replaces is paused. The shown fragments
// are paused and resumed with their activity. A permission reads as denied until it was asked for
// (the host grants what is asked).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AndroidX.Fragment.App
{
	public class Fragment : Java.Lang.Object
	{
		internal bool Shown;

		public Bundle Arguments { get; set; }
		public FragmentActivity Activity { get; private set; }
		public Context Context => Activity;

		internal void Attach (FragmentActivity activity)
		{
			Activity = activity;
			activity.Fragments.Add (this);
			OnAttach (activity);
			// No saved state is ever passed to OnCreate, even when the activity is being
			// recreated.
			OnCreate (null);
		}

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewStateRestored (Bundle savedInstanceState) { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual Android.Views.Animations.Animation OnCreateAnimation (int transit, bool enter, int nextAnim) => null;

		public void StartActivity (Intent intent) => Activity.StartActivity (intent);

		public void StartActivityForResult (Intent intent, int requestCode) => Activity.StartActivityForResult (intent, requestCode);
	}

	public class FragmentManager : Java.Lang.Object
	{
	}

	public class FragmentActivity : Activity
	{
		internal readonly List<Fragment> Fragments = new List<Fragment> ();

		public FragmentManager SupportFragmentManager { get; } = new FragmentManager ();

		internal override void Resume ()
		{
			base.Resume ();
			Fragments.FindAll (f => f.Shown).ForEach (f => f.OnResume ());
		}

		internal override void Pause ()
		{
			Fragments.FindAll (f => f.Shown).ForEach (f => f.OnPause ());
			base.Pause ();
		}
	}

	public class FragmentTabHost : TabHost
	{
		readonly Dictionary<TabSpec, Fragment> fragments = new Dictionary<TabSpec, Fragment> ();
		FragmentActivity activity;
		int containerId;
		Fragment shown;

		public FragmentTabHost (Context context) : base (context) { }

		/// <summary>
		/// The manager is ignored; the fragments are tracked in this class's own dictionary.
		/// </summary>
		public void Setup (Context context, FragmentManager manager, int containerId)
		{
			activity = (FragmentActivity) context;
			this.containerId = containerId;
		}

		public void AddTab (TabSpec tabSpec, Java.Lang.Class fragmentClass, Bundle args)
		{
			tabSpec.Class = fragmentClass;
			tabSpec.Args = args;
			AddTab (tabSpec);
		}

		protected override void OnTabChanged (TabSpec tab)
		{
			Android.App.Host.Post (() => {
				var container = (ViewGroup) FindViewById (containerId);
				if (!fragments.TryGetValue (tab, out var fragment)) {
					fragment = fragments [tab] = (Fragment) Activator.CreateInstance (tab.Class.Type);
					fragment.Arguments = tab.Args;
					fragment.Attach (activity);
				}
				if (shown != null) {
					shown.Shown = false;
					shown.OnPause ();
				}
				container.RemoveAllViews ();
				var view = fragment.OnCreateView (LayoutInflater.From (activity), container, null);
				container.AddView (view);
				fragment.OnViewStateRestored (null);
				fragment.OnResume ();
				shown = fragment;
				fragment.Shown = true;
			});
		}
	}
}

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		/// <summary>
		/// Does nothing here; the toolbar never becomes the action bar.
		/// </summary>
		public void SetSupportActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar) { }
	}
}

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context) { }

		public string Title { get; set; }

		/// <summary>
		/// Nothing in this stub raises this event.
		/// </summary>
		public event EventHandler NavigationClick;

		/// <summary>
		/// These three ignore the resource id; SetTitle leaves Title unchanged, unlike Android,
		/// which sets the title from the string resource.
		/// </summary>
		public void SetTitle (int resId) { }
		public void SetLogo (int resId) { }
		public void SetNavigationIcon (int resId) { }
	}
}

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		public static Permission CheckSelfPermission (Context context, string permission) =>
			Android.App.Host.GrantedPermissions.Contains (permission) ? Permission.Granted : Permission.Denied;
	}

	public class FileProvider : Java.Lang.Object
	{
		/// <summary>
		/// Only the file's name goes into the Uri, and no check is made that the file lies under
		/// the provider's configured paths, which Android enforces.
		/// </summary>
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) =>
			Android.Net.Uri.Parse ($"content://{authority}/{System.IO.Path.GetFileName (file.AbsolutePath)}");
	}
}

namespace AndroidX.Core.App
{
	public static class ActivityCompat
	{
		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode) =>
			activity.RequestPermissions (permissions, requestCode);
	}
}
