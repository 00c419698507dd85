/*
 * Describes a web window for Android. Callers load HTML or a URL, optionally into a new window
 * that opens from one of four directions. They can also control the toolbar, status bar and
 * buttons, and run JavaScript.
 */
using Android.App;
using Android.Content;

namespace LanlaLix
{
    /// <summary>
    /// Receives the string result of script run through RunJavascript.
    /// </summary>
    public delegate void JavascriptResultHandler(string result);
    public enum OpenDirection
    {
        Top,
        Left,
        Right,
        Bottom
    }

    public interface IWebWindow
    {
        bool Reloading { get; set; }

        string CurrentUrl { get; }

        bool IsBeingDismissed { get; }

        string Title { get; set; }

        void LoadHtml(string html, string url, bool newWindow, OpenDirection direction);

        void LoadUrl(string url, bool newWindow, OpenDirection direction);

        void ShowButton(string name, string icon, string action);

        void HideButton();

        void SetToolbarColor(string color);

        void ShowToolbar();

        void HideToolbar();

        void SetDarkStatusBar();

        void SetLightStatusBar();

        void Reload();

        /// <summary>
        /// The result comes back through the handler, not as a return value.
        /// </summary>
        void RunJavascript(string javascript, JavascriptResultHandler result);

        void LoadCompleted();

        /// <summary>
        /// Takes an Android Intent and a request code, so the code can be matched when the result
        /// returns.
        /// </summary>
        void StartActivityForResult(Intent intent, int requestCode);

        Context Context { get; }
    }
}
