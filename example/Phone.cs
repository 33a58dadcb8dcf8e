/*
 * Runs MainActivity against the stubs, with only the dial and view actions marked as handled, and
 * prints the start page and the URL the home button loads. Each command-line link is then offered
 * to the WebViewClient, which either intercepts it or lets it load in the WebView.
 */
#:project ../src
// The phone's part: starts MainActivity on stubs/ with a dialer and a browser, no mail app.
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using TalvaLin.Net;

var activity = new MainActivity();
activity.PackageManager.HandledActions.UnionWith(new[] { Intent.ActionDial, Intent.ActionView });
new Instrumentation().CallActivityOnCreate(activity, null);
var webView = activity.FindViewById<WebView>(Resource.Id.webView);
Console.WriteLine($"{webView.Url}, JavaScript {webView.Settings.JavaScriptEnabled}:{webView.Data}");
activity.FindViewById<Button>(Resource.Id.homeButton).PerformClick();
Console.WriteLine($"Home: {webView.Url}");
foreach (var link in args)
{
    // The list is cleared for each link so the printed intent can only come from that link.
    // FirstOrDefault prints nothing when no activity was started.
    activity.StartedActivities.Clear();
    var handled = webView.WebViewClient.ShouldOverrideUrlLoading(webView, link);
    if (!handled)
    {
        webView.LoadUrl(link);
    }
    Console.WriteLine($"{link}: {handled}, at {webView.Url} {activity.StartedActivities.FirstOrDefault()}");
}
