// A plain stand-in for the Android host: Mono.Android, AndroidX.AppCompat, Xamarin.Essentials.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label;
        public bool MainLauncher;
        public string Icon;
    }

    public class Activity : Context
    {
        readonly Dictionary<int, Views.View> views = new();

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// This stub's empty body inflates no layout, unlike Android, which builds the view tree
        /// here.
        /// </summary>
        public void SetContentView(int layoutResID)
        {
        }

        public T FindViewById<T>(int id) where T : Views.View, new()
        {
            // An unknown id creates and caches a new view of type T in this stub. Android returns
            // null instead, since it searches only views that already exist.
            if (!views.TryGetValue(id, out var view))
            {
                views[id] = view = new T { Context = this };
            }
            return (T)view;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }

    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle)
        {
            activity.OnCreate(icicle);
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
    }
}

namespace Android.Content
{
    public class Context
    {
        public PackageManager PackageManager { get; } = new();
        public List<Intent> StartedActivities { get; } = new();

        public void StartActivity(Intent intent)
        {
            // This stub records the intent instead of launching anything. It never throws when no
            // activity handles the intent, unlike Android.
            StartedActivities.Add(intent);
        }
    }

    public class ComponentName
    {
    }

    public record Intent(string Action, Net.Uri Data)
    {
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionView = "android.intent.action.VIEW";

        public ComponentName ResolveActivity(PackageManager pm)
        {
            // This stub matches on the action alone, against HandledActions. Android also weighs
            // the data and the intent filters.
            return pm.HandledActions.Contains(Action) ? new ComponentName() : null;
        }
    }
}

namespace Android.Content.PM
{
    public class PackageManager
    {
        public HashSet<string> HandledActions { get; } = new();
    }

    public enum Permission
    {
    }
}

namespace Android.Net
{
    public class Uri
    {
        string text;

        public static Uri Parse(string uriString)
        {
            return new Uri { text = uriString };
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Views
{
    public class View
    {
        public Context Context { get; internal set; }
    }
}

namespace Android.Widget
{
    public class Button : Views.View
    {
        public event EventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : Views.View
    {
        public WebSettings Settings { get; } = new();
        public WebViewClient WebViewClient { get; private set; }
        public string Url { get; private set; }
        public string Data { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }

        public void LoadUrl(string url)
        {
            Url = url;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Data = data;
            Url = baseUrl ?? "about:blank";
        }
    }

    public class WebViewClient
    {
        [Obsolete]
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
