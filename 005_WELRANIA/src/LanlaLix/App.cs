/*
 * Android application class that stores itself in a static field when created and can tell whether
 * it is running in the app's main process: the running process whose pid is its own and whose name
 * equals the package name.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace LanlaLix
{
    [Application]
    public class App : Android.App.Application
    {
        /// <summary>
        /// Null until OnCreate runs.
        /// </summary>
        public static App Current;

        public App(IntPtr handle, JniHandleOwnership ownerShip) : base(handle, ownerShip)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Current = this;
        }

        private bool ShouldInit()
        {
            ActivityManager manager = this.GetSystemService(ActivityService).JavaCast<ActivityManager>();
            var runningAppProcessInfos = manager.RunningAppProcesses;
            var packageName = this.PackageName;
            var myPid = Process.MyPid();
            foreach (var processInfo in runningAppProcessInfos)
            {
                // Both conditions must hold; other processes of the same app carry different
                // process names and do not match.
                if (processInfo.Pid == myPid && packageName.Equals(processInfo.ProcessName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
