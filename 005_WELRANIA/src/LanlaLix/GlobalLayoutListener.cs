/*
 * Resizes a web view's frame so its height follows the window's visible area. On each global
 * layout pass it measures the visible display frame. It sets a new layout height and requests
 * layout only when that height or the Orientation property differs from the values last applied.
 * The owner sets ToolBarHeight, TabBarHeight and Orientation, which feed the height formula.
 */
using System;
using Android.Content.Res;
using Android.Views;
using static Android.Views.ViewGroup;


namespace LanlaLix
{
    public class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        public int ToolBarHeight { get; set; }
        public int TabBarHeight { get; set; }
        public Orientation Orientation { get; set; }

        private Orientation _previousOrientation = Orientation.Portrait;
        /// <summary>
        /// Starts at zero, so the first pass that measures a nonzero visible height always resizes.
        /// </summary>
        private int _previousUsableHeight;
        private View _child;
        private LayoutParams _frameLayoutParams;

        public GlobalLayoutListener(View child)
        {
            _child = child;
            _frameLayoutParams = child.LayoutParameters as LayoutParams;
        }

        public void OnGlobalLayout()
        {
            ResizeChild();
        }

        private void ResizeChild()
        {
            int usableHeight = ComputeUsableHeight();
            if (usableHeight != _previousUsableHeight || _previousOrientation != Orientation)
            {
                int rootHeight = _child.RootView.Height;
                int heightDifference = rootHeight - usableHeight;
                int statusBarHeight = WindowUtility.GetStatusBarHeight(_child.Context);
                int navigationBarHeight = WindowUtility.GetNavigationBarHeightIfRoom(_child.Context);
                if (Orientation == Orientation.Landscape) navigationBarHeight = 0;

                // A drop of more than a quarter of the root height counts as the visible area
                // being covered. For example, with a root of 2000, a usable height of 1200 and a
                // status bar of 60, the difference is 800, which exceeds 500. With ToolBarHeight
                // 0, the height becomes 2000 - 800 + 60 = 1260.
                if (heightDifference > (rootHeight / 4))
                {
                    if(ToolBarHeight==0)
                        _frameLayoutParams.Height = rootHeight - heightDifference + statusBarHeight;
                    else
                        _frameLayoutParams.Height = rootHeight - heightDifference - ToolBarHeight;
                }
                else {
                    if (ToolBarHeight == 0)
                        _frameLayoutParams.Height = rootHeight - navigationBarHeight - TabBarHeight;
                    else
                        _frameLayoutParams.Height = rootHeight - navigationBarHeight - ToolBarHeight - statusBarHeight;
                }

                _child.RequestLayout();
                _previousUsableHeight = usableHeight;
                _previousOrientation = Orientation;
            }
        }

        private int ComputeUsableHeight()
        {
            Android.Graphics.Rect r = new Android.Graphics.Rect();
            _child.GetWindowVisibleDisplayFrame(r);
            return r.Bottom - r.Top;
        }
    }
}
