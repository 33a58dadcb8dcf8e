/*
 * Tests MainActivity through the stubs. xUnit builds a new instance of this class for each test,
 * so every test gets its own activity, already run through OnCreate, with its WebView fetched. The
 * tests cover the start page, the home button, and how links are routed to apps or kept in the
 * WebView.
 */
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using Xunit;

namespace TalvaLin.Net.Tests
{
    public class MainActivityTests
    {
        readonly MainActivity activity = new();
        readonly WebView webView;

        public MainActivityTests()
        {
            new Instrumentation().CallActivityOnCreate(activity, null);
            webView = activity.FindViewById<WebView>(Resource.Id.webView);
        }

        [Fact]
        public void StartPageGoesHome()
        {
            Assert.True(webView.Settings.JavaScriptEnabled);
            // The start page is inline HTML whose script redirects to the home URL. The stub's
            // Data keeps that HTML so it can be checked here.
            Assert.Contains("window.location.href = 'https://www.talvalin.net/'", webView.Data);
        }

        [Fact]
        public void HomeButtonLoadsHomePage()
        {
            activity.FindViewById<Button>(Resource.Id.homeButton).PerformClick();
            Assert.Equal("https://www.talvalin.net/", webView.Url);
        }

        [Theory]
        [InlineData("mailto:a@b.c", Intent.ActionSendto)]
        [InlineData("tel:123", Intent.ActionDial)]
        [InlineData("https://wa.me/1", Intent.ActionView)]
        [InlineData("https://api.whatsapp.com/send", null)]
        public void AppLinkGoesToItsAppOrIsDropped(string link, string appAction)
        {
            // For the null row, the last assertion holds only if no started intent carries this
            // link, since Find then returns null. The True assertion still requires the link to be
            // intercepted.
            activity.PackageManager.HandledActions.Add(appAction);
            Assert.True(webView.WebViewClient.ShouldOverrideUrlLoading(webView, link));
            Assert.Equal(appAction, activity.StartedActivities.Find(i => i.Data.ToString() == link)?.Action);
        }

        [Fact]
        public void OtherLinkStaysInWebView()
        {
            // Returning false means the client declines the link. Url remains whatever the start
            // page set, because ShouldOverrideUrlLoading itself loads nothing.
            Assert.False(webView.WebViewClient.ShouldOverrideUrlLoading(webView, "https://example.com/"));
            Assert.Equal("about:blank", webView.Url); // left to the WebView
        }
    }
}
