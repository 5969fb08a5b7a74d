// Stand-in for Android.Views, Android.Widget, Android.Webkit and Android.Util: only the members the
// project calls. Layouts are inflated from the app's own Resources/layout/*.axml; nothing is drawn,
// the phone stand-in (Stubs.Phone) prints the views and records toasts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Stubs;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum WindowFeatures { NoTitle = 1 }

    public class View : Java.Lang.Object
    {
        internal Action DefaultClick;
        internal int Layout;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewStates Visibility { get; set; }
        /// <summary>
        /// Here each view gets a token of its own as soon as it is built. On Android the token is
        /// null until the view is attached to a window.
        /// </summary>
        public IBinder WindowToken { get; } = new Binder();

        public event EventHandler Click;

        public bool PerformClick()
        {
            if (Click == null)
                DefaultClick?.Invoke();
            else
                Click(this, EventArgs.Empty);
            return Click != null || DefaultClick != null;
        }

        /// <summary>
        /// A view built without an id gets 0 here, where Android uses NO_ID (-1). So a lookup for 0
        /// here finds the first view without an id, while on Android it finds nothing.
        /// </summary>
        public View FindViewById(int id) => Id == id ? this : (this as ViewGroup)?.Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void AddView(View child) => Children.Add(child);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root)
        {
            var phone = context.phone;
            var view = Build(XElement.Load(System.IO.Path.Combine(phone.AppDir, "Resources", "layout", phone.Name("Layout", resource) + ".axml")), phone);
            view.Layout = resource;
            if (root == null)
                return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement element, Phone phone)
        {
            string Attribute(string name) => (string)element.Attribute(Phone.android + name);
            string name = element.Name.LocalName;
            var id = Attribute("id") == null ? 0 : phone.Id("Id", Attribute("id").Substring(Attribute("id").IndexOf('/') + 1));
            if (name == "fragment")
            {
                var fragment = (Fragment)Activator.CreateInstance(Find((string)element.Attribute("class") ?? Attribute("name")));
                fragment.Id = id;
                (context as Activity)?.FragmentManager.Fragments.Add(fragment);
                return null;
            }
            var type = Find(name.Contains('.') ? name : "Android.Widget." + name) ?? Find("Android.Views." + name) ?? Find("Android.Webkit." + name);
            var view = (View)Activator.CreateInstance(type ?? throw new InvalidOperationException("no view class " + name), context, new AttributeSet());
            view.Id = id;
            if (Attribute("tag") != null)
                view.Tag = Attribute("tag");
            if (view is Widget.TextView text && Attribute("text") != null)
                text.Text = phone.Resolve(Attribute("text"));
            if (Attribute("visibility") != null)
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), Attribute("visibility"), true);
            foreach (var child in element.Elements().Select(e => Build(e, phone)).Where(c => c != null))
                ((ViewGroup)view).AddView(child);
            return view;
        }

        // The stand-in's class for an Android name, or the app's own class for a full name.
        static Type Find(string name)
        {
            if (name.StartsWith("com.google.android.gms.maps."))
                name = "Android.Gms.Maps." + name.Substring(28);
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        readonly Phone phone;

        internal InputMethodManager(Phone phone) { this.phone = phone; }

        /// <summary>
        /// The window token and the flags are ignored, and any keyboard that is shown gets hidden.
        /// Android hides it only for the window that holds it, and with ImplicitOnly it does not
        /// hide a keyboard the user opened explicitly.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            bool shown = phone.KeyboardShown;
            phone.KeyboardShown = false;
            if (shown)
                phone.Say("keyboard hidden");
            return shown;
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    class AttributeSet : Java.Lang.Object, IAttributeSet { }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text { get; set; } = "";
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal Bitmap Bitmap { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Bitmap = bm;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly Context context;
        readonly string text;

        Toast(Context context, string text)
        {
            this.context = context;
            this.text = text;
        }

        /// <summary>
        /// The duration is ignored. Nothing is shown for a time; Show only writes the text to the
        /// phone's log.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);

        public void Show() => context.phone.Say("toast \"" + text + "\"");
    }
}

namespace Android.Webkit
{
    using Android.Views;

    // Keeps the URL it is given; no page is fetched or rendered.
    public class WebView : ViewGroup
    {
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Url { get; private set; }

        public void LoadUrl(string url) => Url = url;
    }
}
