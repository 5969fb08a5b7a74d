// Stand-in for Android.App: only the members the project calls. Activities live on the phone
// stand-in (Stubs.Phone), which creates, pauses, restarts and finishes them as Android would; dialogs
// and progress dialogs are recorded on its screen log instead of drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Stubs;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Java.Lang.Object
    {
        public static Context Context => Phone.Current.AppContext;
    }

    public class Activity : Context
    {
        internal View Content;

        public FragmentManager FragmentManager { get; } = new FragmentManager();
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public View CurrentFocus => phone.Focus != null && FindViewById(phone.Focus.Id) == phone.Focus ? phone.Focus : null;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPause() { }
        protected virtual void OnRestart() { }
        /// <summary>
        /// Only OnCreate is called, with a null bundle; OnStart, OnResume and the other lifecycle
        /// calls Android makes do not exist here.
        /// </summary>
        internal void Create() => OnCreate(null);
        internal void Pause() => OnPause();
        internal void Restart() => OnRestart();

        /// <summary>
        /// Always returns true and changes nothing, unlike Android, which applies the feature and
        /// needs the call before SetContentView.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;
        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);
        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action)
        {
            if (phone.OnUiThread)
                action();
            else
                phone.Post(action);
        }

        public void StartActivity(Intent intent) => phone.Post(() => phone.Launch(intent.component));
        public void Finish() => phone.Post(() => phone.Close(this));

        /// <summary>
        /// Only logs and returns true, ignoring nonRoot; on Android the task moves behind others,
        /// and with nonRoot false a call from an activity that is not the task root returns false.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot)
        {
            phone.Say("moved to background");
            return true;
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public int Id { get; internal set; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly List<Fragment> Fragments = new List<Fragment>();

        public Fragment FindFragmentById(int id) => Fragments.FirstOrDefault(f => f.Id == id);
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly Phone phone = Phone.Current;
        internal readonly Context context;
        internal string title;

        public Dialog(Context context) { this.context = context; }

        public bool IsShowing { get; private set; }

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            phone.Dialogs.Add(this);
            phone.Say("show " + Describe());
        }

        public void Dismiss() => Close();
        public void Hide() => Close();

        void Close()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            phone.Dialogs.Remove(this);
            phone.Say("close " + Describe());
        }

        internal virtual string Describe() => "dialog \"" + title + "\"";
    }

    public class AlertDialog : Dialog
    {
        readonly SortedDictionary<int, Tuple<string, EventHandler<DialogClickEventArgs>>> choices = new SortedDictionary<int, Tuple<string, EventHandler<DialogClickEventArgs>>>();
        readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();
        View view;

        protected AlertDialog(Context context) : base(context) { }

        // A button exists once the dialog is shown; a click runs what was added to its Click, else the
        // builder's listener, and then closes the dialog.
        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var button) ? button : null;

        public override void Show()
        {
            foreach (var choice in choices.Where(c => !buttons.ContainsKey(c.Key)))
            {
                int which = choice.Key;
                var button = new Button(context) { Text = choice.Value.Item1 };
                button.DefaultClick = () =>
                {
                    choice.Value.Item2?.Invoke(this, new DialogClickEventArgs(which));
                    Dismiss();
                };
                buttons[which] = button;
            }
            base.Show();
        }

        internal override string Describe() => base.Describe() + string.Concat(choices.Reverse().Select(c => " [" + c.Value.Item1 + "]")) +
            (view == null ? "" : " view " + (phone.Name("Layout", view.Layout) ?? view.GetType().Name));

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title)
            {
                dialog.title = title;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, text, handler);

            Builder SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.choices[(int)which] = Tuple.Create(text, handler);
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.view = view;
                return this;
            }

            public AlertDialog Create() => dialog;
        }
    }

    public class ProgressDialog : AlertDialog
    {
        string message;

        public ProgressDialog(Context context) : base(context) { }

        /// <summary>
        /// The indeterminate argument is ignored and nothing is drawn; the dialog is only recorded
        /// on the phone's screen log.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context) { title = title, message = message };
            dialog.Show();
            return dialog;
        }

        internal override string Describe() => "progress \"" + title + "\" \"" + message + "\"";
    }
}
