// Stand-in for android.view of the Android platform (Mono.Android), host side: views form a tree
// built by LayoutInflater from the app's layout XML (the element name gives the view type, @+id/NAME
// the id from the app's Resource class); FindViewById searches that tree. Nothing is drawn or
// measured, so layout listeners are kept but not called.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public partial class View
	{
		public View (Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public ViewGroup Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public View RootView => Parent?.RootView ?? this;
		/// <summary>
		/// Always 0 here, since nothing is measured; on Android this is the height the view was
		/// laid out at.
		/// </summary>
		public int Height { get; }
		public OverScrollMode OverScrollMode { get; set; }
		public bool VerticalScrollBarEnabled { get; set; }
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();

		public event EventHandler Click;

		public virtual View FindViewById (int id) => Id == id ? this : null;

		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);

		public void SetBackgroundColor (Android.Graphics.Color color) { }
		public void SetY (float y) { }
		public void RequestLayout () { }
		public void BringToFront () => Parent?.BringChildToFront (this);
		/// <summary>
		/// Always returns true here; on Android the result says whether the view actually took
		/// focus.
		/// </summary>
		public bool RequestFocus (FocusSearchDirection direction) => true;
		public void GetWindowVisibleDisplayFrame (Android.Graphics.Rect outRect) { }
		/// <summary>
		/// The listener is dropped and never called, unlike Android, which calls it whenever the
		/// view's bounds change.
		/// </summary>
		public void AddOnLayoutChangeListener (IOnLayoutChangeListener listener) { }

		public interface IOnLayoutChangeListener : IJavaObject
		{
			void OnLayoutChange (View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom);
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		protected ViewGroup (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;

		public int ChildCount => children.Count;

		/// <summary>
		/// An index past the end gives null as on Android, but a negative index throws here, where
		/// Android also returns null.
		/// </summary>
		public View GetChildAt (int index) => index < children.Count ? children [index] : null;

		public void AddView (View child) => AddView (child, children.Count);

		/// <summary>
		/// There is no check that the child already has a parent; Android throws
		/// IllegalStateException in that case, while here the child simply changes parent and may
		/// sit in two lists.
		/// </summary>
		public void AddView (View child, int index)
		{
			child.LayoutParameters ??= GenerateDefaultLayoutParams ();
			child.Parent = this;
			children.Insert (index, child);
			ChildViewAdded?.Invoke (this, new ChildViewAddedEventArgs { Child = child });
		}

		public void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		// Drawn last, over its siblings.
		internal void BringChildToFront (View child)
		{
			if (children.Remove (child))
				children.Add (child);
		}

		public void RemoveAllViews ()
		{
			foreach (var child in children.ToArray ())
				RemoveView (child);
		}

		/// <summary>
		/// On Android a plain ViewGroup defaults to WRAP_CONTENT on both sides; here it is
		/// MatchParent, the same default as FrameLayout.
		/// </summary>
		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);

		/// <summary>
		/// A view given no id keeps Id 0 here, so FindViewById (0) finds it; on Android an unset id
		/// is NO_ID (-1), and searching for that gives null.
		/// </summary>
		public override View FindViewById (int id) => base.FindViewById (id) ?? children.Select (c => c.FindViewById (id)).FirstOrDefault (v => v != null);

		public class ChildViewAddedEventArgs : EventArgs
		{
			public View Child { get; set; }
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;

			public LayoutParams () { }
			public LayoutParams (int width, int height) { Width = width; Height = height; }

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum OverScrollMode
	{
		Never = 2,
	}

	public enum FocusSearchDirection
	{
		Up = 0x21,
		Down = 0x82,
	}

	[Flags]
	public enum StatusBarVisibility
	{
		Visible = 0,
	}

	[Flags]
	public enum SystemUiFlags
	{
		HideNavigation = 0x2,
		Fullscreen = 0x4,
		LayoutStable = 0x100,
		LayoutHideNavigation = 0x200,
		LayoutFullscreen = 0x400,
		ImmersiveSticky = 0x1000,
		LightStatusBar = 0x2000,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		NotFocusable = 0x8,
		NotTouchable = 0x10,
		KeepScreenOn = 0x80,
		LayoutNoLimits = 0x200,
		Fullscreen = 0x400,
		TranslucentStatus = 0x4000000,
		TranslucentNavigation = 0x8000000,
		DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000),
	}

	public enum WindowManagerTypes
	{
		Application = 2,
		ApplicationSubPanel = 1002,
	}

	[Flags]
	public enum GravityFlags
	{
		Top = 0x30,
		Left = 0x3,
	}

	public enum ShowAsAction
	{
		IfRoom = 1,
		Always = 2,
	}

	public class Window : Java.Lang.Object
	{
		internal Window (Context context)
		{
			DecorView = new Android.Widget.FrameLayout (context);
		}

		public ViewGroup DecorView { get; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();

		public void AddFlags (WindowManagerFlags flags) => Attributes.Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Attributes.Flags &= ~flags;
		/// <summary>
		/// Both arguments are ignored, so Attributes.Flags is unchanged; Android sets the flags
		/// under the mask.
		/// </summary>
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) { }
		public void SetStatusBarColor (Android.Graphics.Color color) { }
		public void SetNavigationBarColor (Android.Graphics.Color color) { }
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public GravityFlags Gravity { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
		public WindowManagerTypes Type { get; set; }
		public WindowManagerFlags Flags { get; set; }
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
		void AddView (View view, ViewGroup.LayoutParams parameters);
	}

	class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();

		/// <summary>
		/// The view is not attached to anything, and the parameters are ignored.
		/// </summary>
		public void AddView (View view, ViewGroup.LayoutParams parameters) { }
	}

	public class Display : Java.Lang.Object
	{
		public void GetRealMetrics (Android.Util.DisplayMetrics outMetrics)
		{
			// Fixed values for every display, where Android reports the real screen.
			outMetrics.WidthPixels = 1080;
			outMetrics.HeightPixels = 2340;
			outMetrics.Density = 3.0f;
		}

		public void GetMetrics (Android.Util.DisplayMetrics outMetrics) => GetRealMetrics (outMetrics);
	}

	public class ViewTreeObserver : Java.Lang.Object
	{
		/// <summary>
		/// The listener is dropped and never called.
		/// </summary>
		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { }

		public interface IOnGlobalLayoutListener : IJavaObject
		{
			void OnGlobalLayout ();
		}
	}

	public interface IMenu : IJavaObject
	{
		void Clear ();
		IMenuItem Add (string title);
	}

	public interface IMenuItem : IJavaObject
	{
		IMenuItem SetIcon (Android.Graphics.Drawables.Drawable icon);
		void SetShowAsAction (ShowAsAction actionEnum);
		IMenuItem SetOnMenuItemClickListener (IMenuItemOnMenuItemClickListener menuItemClickListener);
	}

	public interface IMenuItemOnMenuItemClickListener : IJavaObject
	{
		bool OnMenuItemClick (IMenuItem item);
	}

	// The options menu of an activity: each button added is written out; a click on one calls its
	// listener.
	class Menu : Java.Lang.Object, IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem> ();

		public void Clear () => Items.Clear ();

		public IMenuItem Add (string title)
		{
			Console.WriteLine ($"button: {title}");
			var item = new MenuItem { Title = title };
			Items.Add (item);
			return item;
		}
	}

	class MenuItem : Java.Lang.Object, IMenuItem
	{
		internal string Title;
		internal IMenuItemOnMenuItemClickListener Listener;

		public IMenuItem SetIcon (Android.Graphics.Drawables.Drawable icon) => this;
		public void SetShowAsAction (ShowAsAction actionEnum) { }
		public IMenuItem SetOnMenuItemClickListener (IMenuItemOnMenuItemClickListener menuItemClickListener) { Listener = menuItemClickListener; return this; }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		LayoutInflater (Context context) { this.context = context; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create (XElement.Load (Path.Combine (Host.ResourcesFolder, "layout", Host.ResourceName ("Layout", resource) + ".xml")));
			if (root != null && attachToRoot)
				root.AddView (view);
			// Returns the inflated view even when it was attached to root; Android returns root in
			// that case.
			return view;
		}

		View Create (XElement element)
		{
			var view = (View) Activator.CreateInstance (Host.FindType (element.Name.LocalName), context);
			var id = (string) element.Attribute (android + "id");
			if (id != null && id.StartsWith ("@+id/"))
				view.Id = Host.ResourceId ("Id", id.Substring (5));
			// Only "gone" is read here; "invisible" and every other attribute except the id are
			// ignored, and children get default layout parameters.
			if ((string) element.Attribute (android + "visibility") == "gone")
				view.Visibility = ViewStates.Gone;
			foreach (var child in element.Elements ())
				((ViewGroup) view).AddView (Create (child));
			return view;
		}
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
	}

	public static class AnimationUtils
	{
		/// <summary>
		/// Returns an empty Animation for any id; Android loads the resource and throws when it
		/// does not exist.
		/// </summary>
		public static Animation LoadAnimation (Context context, int id) => new Animation ();
	}
}
