/*
 * Measures system bar heights in pixels for layout. GetNavigationBarHeightIfRoom returns 0 when a
 * brand-specific global setting reports gesture navigation. Otherwise it returns the navigation
 * bar height, but only when the activity's navigation bar background view exists and is visible.
 * Heights come from the platform's dimen resources and are 0 when the resource cannot be found.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace LanlaLix
{
    public class WindowUtility
    {
        public static int GetNavigationBarHeightIfRoom(Context context)
        {
            if (NavigationGestureEnabled(context))
            {
                return 0;
            }
            // The cast requires the context to be an Activity; any other context throws
            // InvalidCastException.
            return GetCurrentNavigationBarHeight((Activity)context);
        }

        public static bool NavigationGestureEnabled(Context context)
        {
            // The settings key comes from GetDeviceInfo. A key that is unset reads as the default
            // 0, which counts as gestures off.
            int value = Android.Provider.Settings.Global.GetInt(context.ContentResolver, GetDeviceInfo(), 0);
            return value != 0;
        }

        public static string GetDeviceInfo()
        {
            string brand = Build.Brand;
            // An empty or unrecognized brand gets the same key as the first named brand, and the
            // last two named brands share one key.
            if (string.IsNullOrEmpty(brand))
                return "navigationbar_is_min";
            if (brand.Equals("HUAWEI", StringComparison.OrdinalIgnoreCase))
                return "navigationbar_is_min";
            if (brand.Equals("XIAOMI", StringComparison.OrdinalIgnoreCase))
                return "force_fsg_nav_bar";
            if (brand.Equals("VIVO", StringComparison.OrdinalIgnoreCase))
                return "navigation_gesture_on";
            if (brand.Equals("OPPO", StringComparison.OrdinalIgnoreCase))
                return "navigation_gesture_on";
            return "navigationbar_is_min";
        }

        public static int GetCurrentNavigationBarHeight(Activity activity)
        {
            if (IsNavigationBarShown(activity))
            {
                return GetNavigationBarHeight(activity);
            }
            return 0;
        }

        public static bool IsNavigationBarShown(Activity activity)
        {
            // The view is null when the window has no navigation bar background, for example
            // before layout, and is then treated as not shown.
            View navigationBar = activity.FindViewById(Android.Resource.Id.NavigationBarBackground);
            if (navigationBar == null)
            {
                return false;
            }
            ViewStates visibility = navigationBar.Visibility;
            if (visibility == ViewStates.Gone || visibility == ViewStates.Invisible)
            {
                return false;
            }
            return true;
        }

        public static int GetNavigationBarHeight(Context context)
        {
            int height = 0;
            // GetIdentifier returns 0 when the dimen does not exist, leaving the height at 0.
            int resourceId = context.Resources.GetIdentifier("navigation_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                height = context.Resources.GetDimensionPixelSize(resourceId);
            }
            return height;
        }

        public static int GetStatusBarHeight(Context context)
        {
            int height = 0;
            int resourceId = context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                height = context.Resources.GetDimensionPixelSize(resourceId);
            }
            return height;
        }
    }
}
