// Stand-in for android.widget of the Android platform (Mono.Android), host side: plain views of the
// host's view tree; a TabHost keeps its tabs' indicators in its TabWidget; toasts are written out.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }

		protected FrameLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
	}

	public partial class ImageView
	{
		public ImageView (Context context) : base (context) { }

		/// <summary>
		/// Ignores the drawable, as SetTextColor ignores the colour.
		/// </summary>
		public void SetImageDrawable (Android.Graphics.Drawables.Drawable drawable) { }
	}

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }

		public string Text { get; set; }

		public void SetText (string text, BufferType type) => Text = text;

		public void SetTextColor (Android.Graphics.Color color) { }

		public enum BufferType
		{
			Normal = 0,
		}
	}

	public class TabWidget : LinearLayout
	{
		public TabWidget (Context context) : base (context) { }

		public int TabCount => ChildCount;
	}

	public class TabHost : FrameLayout
	{
		readonly List<TabSpec> tabs = new List<TabSpec> ();
		int currentTab = -1;

		public TabHost (Context context) : base (context) { }

		public TabWidget TabWidget => FindTabWidget (this);

		static TabWidget FindTabWidget (ViewGroup group)
		{
			for (var i = 0; i < group.ChildCount; i++) {
				var child = group.GetChildAt (i);
				var found = child as TabWidget ?? (child is ViewGroup g ? FindTabWidget (g) : null);
				if (found != null)
					return found;
			}
			return null;
		}

		public event EventHandler<TabChangeEventArgs> TabChanged;

		public int CurrentTab {
			get => currentTab;
			set {
				if (value == currentTab || value < 0 || value >= tabs.Count)
					return;
				currentTab = value;
				OnTabChanged (tabs [value]);
				TabChanged?.Invoke (this, new TabChangeEventArgs { TabId = tabs [value].Tag });
			}
		}

		public TabSpec NewTabSpec (string tag) => new TabSpec { Tag = tag };

		public void AddTab (TabSpec tabSpec)
		{
			tabs.Add (tabSpec);
			TabWidget.AddView (tabSpec.Indicator);
			if (currentTab == -1)
				CurrentTab = 0;
		}

		protected virtual void OnTabChanged (TabSpec tab) { }

		public class TabSpec : Java.Lang.Object
		{
			public string Tag { get; set; }
			internal View Indicator;
			internal Java.Lang.Class Class;
			internal Android.OS.Bundle Args;

			public TabSpec SetIndicator (View view) { Indicator = view; return this; }
		}

		public class TabChangeEventArgs : EventArgs
		{
			public string TabId { get; set; }
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public class Toast : Java.Lang.Object
	{
		string text;

		/// <summary>
		/// The duration is ignored; Show only writes the text to standard output.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast { text = text };

		public void Show () => Console.WriteLine ($"toast: {text}");
	}
}
