/*
 * Splash launcher that stores an appLaunch flag in preferences and initializes the IM SDK once per
 * process. It also publishes screen metrics and a CSS status-bar variable to WebEventHandlerBase,
 * then starts TabActivity. Two paths can start TabActivity: a timer that first fires after 5000
 * ms, and the QbSdk callback once the update check finishes. The shared AppLaunched flag lets
 * whichever path comes first open TabActivity and finish the splash. A later update check then
 * only refreshes the current page.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Android.Content;
using Android.Content.PM;
using Android.Runtime;

using AndroidX.AppCompat.App;

using Com.Tencent.Imsdk.V2;

using Com.Tencent.Zenritro.Export.External;
using Com.Tencent.Zenritro.Sdk;
using Android.Graphics;
using Android.Util;

namespace LanlaLix
{
    [Activity(MainLauncher = true, Theme = "@style/SplashTheme", ResizeableActivity = true, Icon = "@drawable/icon",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity, QbSdk.IPreInitCallback
    {
        /// <summary>
        /// Kept in a field so the timer's own callback can reach it and stop further ticks.
        /// </summary>
        private System.Threading.Timer _launchTimer;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ISharedPreferences prefs = GetSharedPreferences("LanlaLix", FileCreationMode.Private);
            var editor = prefs.Edit();
            editor.PutString("appLaunch", "true");
            editor.Commit();

            V2TIMSDKConfig config = new V2TIMSDKConfig();
            config.SetLogLevel(V2TIMSDKConfig.V2timLogNone);
            // The flag is static, so the listeners are registered only once per process even if
            // the splash activity is created again.
            if (!_timInitialized)
            {
                _timInitialized = true;
                var timEventHandler = new TIMEventHandler();
                var timMsgListener = new TIMMessageListener();
                var timConvListener = new TIMConversationListener();
                var timGroupListener = new TIMGroupListener();
                V2TIMManager.Instance.InitSDK(ApplicationContext, TimSdkAppId, config, timEventHandler);
                V2TIMManager.MessageManager.AddAdvancedMsgListener(timMsgListener);
                V2TIMManager.ConversationManager.SetConversationListener(timConvListener);
                V2TIMManager.Instance.SetGroupListener(timGroupListener);
            }

            DisplayMetrics metrics = GetDisplayMetrics();
            // For example, a 72 px status bar at density 3.0 gives 72 / 20 / 3 = 1.2. That is
            // written below as "--status-bar-height: 1.2rem", formatted to one decimal place.
            float statusBarHeight = 
                WindowUtility.GetStatusBarHeight(ApplicationContext) / 20f / metrics.Density;
            WebEventHandlerBase.androidScreenHeight = metrics.HeightPixels;
            WebEventHandlerBase.androidScreenWidth = metrics.WidthPixels;
            WebEventHandlerBase.androidScreenDensity = metrics.Density;
            WebEventHandlerBase.androidStatusBarHeight = 
                $"\n:root {{ --status-bar-height: {statusBarHeight:0.0}rem; }}";
        }

        static bool _timInitialized = false;

        const int TimSdkAppId = 0;

        protected override void OnResume()
        {
            base.OnResume();
            LaunchApp();
        }

        private void LaunchApp()
        {
            // Reset before each launch attempt, so after a resume either path below may start
            // TabActivity again.
            WebEventHandlerBase.AppLaunched = false;
            WebEventHandlerBase.UnpackAssets();
            WebEventHandlerBase.ReloadData();
            _launchTimer = new System.Threading.Timer((s) =>
            {
                // Setting the due time to Infinite stops all further ticks. So although the timer
                // was created with a 5000 ms period, this fallback runs once per timer.
                _launchTimer.Change(System.Threading.Timeout.Infinite, 5000);
                if (!WebEventHandlerBase.AppLaunched)
                {
                    WebEventHandlerBase.AppLaunched = true;
                    RunOnUiThread(() =>
                    {
                        Intent intent = new Intent(this, typeof(TabActivity));
                        StartActivity(intent);
                        Finish();
                    });
                }
            }, null, 5000, 5000);
            // QbSdk reports back through this activity's IPreInitCallback methods, where
            // OnViewInitFinished carries on the launch.
            QbSdk.InitX5Environment(this, this);
        }

        public DisplayMetrics GetDisplayMetrics()
        {
            DisplayMetrics metrics = new DisplayMetrics();
            // GetRealMetrics exists from API 17 and measures the whole display, including system
            // bars. Older versions fall back to GetMetrics.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 17)
            {
                WindowManager.DefaultDisplay.GetRealMetrics(metrics);
            }
            else
            {
                WindowManager.DefaultDisplay.GetMetrics(metrics);
            }
            return metrics;
        }

        public void OnCoreInitFinished()
        {
        }

        public void OnViewInitFinished(bool p0)
        {
            // TabActivity reads UseX5Core when it builds its tabs, to choose between X5WebFragment
            // and WebFragment.
            WebEventHandlerBase.UseX5Core = p0;

            var appCheck = new System.Threading.Tasks.Task(()=>
            {
                WebEventHandlerBase.CheckUpdate();
            });
            // If the timer has not opened TabActivity yet, the finished update check opens it now.
            // Otherwise it only refreshes the current page handler, if there is one.
            appCheck.GetAwaiter().OnCompleted(() =>
            {
                RunOnUiThread(() =>
                {
                    if (!WebEventHandlerBase.AppLaunched)
                    {
                        WebEventHandlerBase.AppLaunched = true;
                        Intent tabIntent = new Intent(this, typeof(TabActivity));
                        StartActivity(tabIntent);
                        Finish();
                    }
                    else if(WebEventHandler.Current != null)
                    {
                        WebEventHandler.Current.Refresh();
                    }
                });
            });
            appCheck.Start();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            const int PERMISSION_REQUEST_STORAGE = 886;
            // A granted storage request reruns the whole launch sequence. A denied request or an
            // empty result does nothing here.
            if (requestCode == PERMISSION_REQUEST_STORAGE)
            {
                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    LaunchApp();
                }
            }
        }
    }
}
