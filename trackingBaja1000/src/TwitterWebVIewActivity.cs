/*
 * Shows the Baja1000 hashtag page in a WebView, loading it again whenever the activity is created.
 */
using Android.App;
using Android.OS;
using Android.Webkit;

namespace trackingBaja1000
{
    [Activity(Label = "Twitter")]
    public class TwitterWebVIewActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TwitterWebVIew);
            FindViewById<WebView>(Resource.Id.webview).LoadUrl("https://twitter.com/hashtag/Baja1000");
        }
    }
}
