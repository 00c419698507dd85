/*
 * Shows a WebView driven by a WebEventHandler that is flagged as the menu. The content to show is
 * kept in the static Url and Html, so a recreated fragment can show it again. LoadUrl and LoadHtml
 * always record the content first. They load it at once only when the handler already exists;
 * otherwise OnCreateView picks it up when the view is built.
 */
using System;

using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Android.Content.Res;

namespace LanlaLix
{
    public class MenuFragment : Fragment
    {
        WebView _webView;

        WebEventHandler _handler;

        public static MenuFragment Current { get; set; }

        /// <summary>
        /// Static, so all instances share one record. LoadHtml sets both values and LoadUrl clears
        /// Html, so the next OnCreateView reloads whichever of the two calls came last.
        /// </summary>
        public static String Url { get; set; }
        public static String Html { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }       

        public override void OnResume()
        {
            base.OnResume();
            // OnResume follows OnCreateView in the fragment lifecycle, so both fields are already
            // set here. Resuming resyncs the handler with the page the WebView actually shows.
            _handler.CurrentUrl = _webView.Url;
            Current = this;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Current = this;
            var root = inflater.Inflate(Breeze.Droid.Resource.Layout.CacheFragment, container, false);
            
            _webView = root.FindViewById<WebView>(Breeze.Droid.Resource.Id.webView);
            _webView.Settings.UserAgentString += " Breeze.Android";
            // AllowUniversalAccessFromFileURLs only exists from API 16, so older devices skip the
            // setting.
            if ((int)Build.VERSION.SdkInt >= 16)
                _webView.Settings.AllowUniversalAccessFromFileURLs = false;

            _handler = new WebEventHandler(_webView, null);
            _handler.IsMenu = true;
            // Html wins over Url, and Url wins over the built-in menu view. For example, after
            // LoadHtml(html, "x") the string is loaded with "x" passed alongside it.
            if (!String.IsNullOrEmpty(Html))
                _handler.LoadString(Html, Url);
            else if (!String.IsNullOrEmpty(Url))
                _handler.LoadUrl(Url);
            else
                _handler.LoadMenuView();
            return root;
        }

        public void LoadUrl(string url)
        {
            Html = null;
            Url = url;
            if (_handler != null)
            {
                _handler.LoadUrl(Url);
            }
        }

        public void LoadHtml(string html, string url)
        {
            Html = html;
            Url = url;
            if (_handler != null)
            {
                _handler.LoadString(html, url);
            }
        }

        public void Reload()
        {
            if (_handler != null)
            {
                _handler.Refresh();
            }
        }

    }
}
