/*
 * Intercepts WebView navigations and sends mailto, tel and WhatsApp links to other installed apps
 * through Android intents, leaving other addresses to load in the WebView.
 */
using Android.Content;
using Android.Net;
using Android.Webkit;
using Android.Widget;
using System;

namespace TalvaLin.Net
{
    class CustomWebViewClient : WebViewClient
    {
        /// <summary>
        /// Returning true tells the WebView the navigation is handled here, and false lets it load
        /// the URL itself.
        /// </summary>
        [Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // mailto: bağlantıları için özel işlem
            if (url.StartsWith("mailto:"))
            {
                Intent emailIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse(url));
                // ResolveActivity returns null when no installed app accepts the intent, so the
                // link is dropped without calling StartActivity, and still kept out of the
                // WebView.
                if (emailIntent.ResolveActivity(view.Context.PackageManager) != null)
                {
                    view.Context.StartActivity(emailIntent);
                }
                return true; // URL'yi WebView'da açmayı engeller
            }

            if (url.StartsWith("tel:"))
            {
                // ActionDial opens the dialer with the number filled in but does not place the
                // call.
                Intent phoneIntent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse(url));
                if (phoneIntent.ResolveActivity(view.Context.PackageManager) != null)
                {
                    view.Context.StartActivity(phoneIntent);
                }
                return true;
            }

            // WhatsApp Uygulaması Kontrolü
            if (url.StartsWith("https://wa.me/") || url.Contains("whatsapp.com"))
            {
                // The check above uses Contains, so a URL holding the WhatsApp domain anywhere,
                // even in a query parameter, also leaves the WebView.
                Intent whatsappIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                if (whatsappIntent.ResolveActivity(view.Context.PackageManager) != null)
                {
                    view.Context.StartActivity(whatsappIntent);
                }
                return true;
            }

            return false; // Diğer tüm URL'leri WebView içinde aç
        }
    }
}
