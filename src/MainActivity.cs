/*
 * Runs the app's one screen, a WebView and a home button: it loads an inline HTML page whose
 * script redirects to the site's home page, lets CustomWebViewClient handle links, and forwards
 * permission results to Xamarin.Essentials.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Android.Webkit;
using Android.Widget;
using System;
using Xamarin.Essentials;

namespace TalvaLin.Net
{
    [Activity(Label = "Lokanta Portal", MainLauncher = true, Icon = "@drawable/talvalin")]
    public class MainActivity : AppCompatActivity
    {
        WebView webView;
        Button homeButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            // Essentials needs the activity before any of its APIs are used.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            
            SetContentView(Resource.Layout.activity_main); // WebView içeren XML layout

            webView = FindViewById<WebView>(Resource.Id.webView);
            // Without JavaScript the inline page's redirect script would not run.
            webView.Settings.JavaScriptEnabled = true;

            // Özel WebViewClient sınıfını atıyoruz
            webView.SetWebViewClient(new CustomWebViewClient());
            // Embeds a hidden zero-size iframe, then a script that navigates the whole WebView to
            // the site's home page.
            string htmlContent = @"
                <html>
                <body>
                    <iframe src='https://www.link.web.tr/talvalin.net/' 
                            width='0' height='0' 
                            style='display: none;'></iframe>
                    <script>
                        window.location.href = 'https://www.talvalin.net/';
                    </script>
                </body>
                </html>";

                webView.LoadDataWithBaseURL(null, htmlContent, "text/html", "UTF-8", null);


            homeButton = FindViewById<Button>(Resource.Id.homeButton);
            homeButton.Click += HomeButton_Click;
        }

        /// <summary>
        /// Loads the home page directly, skipping the inline page and its hidden iframe.
        /// </summary>
        private void HomeButton_Click(object sender, EventArgs e)
        {
            // Ana sayfaya dön
            webView.LoadUrl("https://www.talvalin.net/");
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Essentials gets the result first, to finish any permission request it started.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
