/*
 * Static and instance helpers that show Android dialogs, toasts and progress indicators, and hide
 * the soft keyboard, for an Activity the caller passes in. Each dialog helper builds an
 * AlertDialog, shows it, and only then fetches its buttons to attach Click handlers, because the
 * button views exist only after Show. The two long-process helpers show an indeterminate
 * ProgressDialog, run the caller's action off the UI thread, and come back to the UI thread to
 * hide it. No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Widget;
using System.IO;
using System.Threading;
using Android.App;
using Android.Views.InputMethods;
using Android.Provider;
using Android.OS;


namespace SolteVel
{
    public class AndroidUI
    {
        public AndroidUI() { }

        /// <summary>
        /// Does nothing when no view holds focus, because CurrentFocus is null then; NotAlways leaves a
        /// keyboard the user opened explicitly.
        /// </summary>
        public static void hideKeyboard(Activity context){
            InputMethodManager imm = (InputMethodManager)context.GetSystemService(Activity.InputMethodService);
            if (context.CurrentFocus != null)
                imm.HideSoftInputFromWindow(context.CurrentFocus.WindowToken,HideSoftInputFlags.NotAlways);
        }

        /// <summary>
        /// Runs the action on a background thread while the dialog shows, then posts the toast and
        /// hides the dialog.
        /// </summary>
        public static void LoadLongProcessMethod(Activity activity, Action action,string title, string message,string mesageInToast) {
            var progressDialog = ProgressDialog.Show(activity, title, message, true);

            // A plain Thread runs the action, so the action must not touch views itself; the toast
            // and the hide are each sent back to the UI thread through RunOnUiThread.
            new Thread(new ThreadStart(delegate {
                action();
                activity.RunOnUiThread(() => Toast.MakeText(activity, mesageInToast, ToastLength.Long).Show());
                activity.RunOnUiThread(() => progressDialog.Hide());
            })).Start();
        }

        /// <summary>
        /// Unlike the static overload, this one needs an instance and shows no toast. The
        /// continuation uses the caller's synchronization context, so the call must come from the
        /// UI thread for Hide to run there.
        /// </summary>
        public void LoadLongProcessMethod(Activity activity, Action action, string titulo, string mensaje)
        {
            var progress = ProgressDialog.Show(activity, titulo, mensaje, true);
            // The lambda has no await, so the action runs to completion inside the outer task.
            // ContinueWith then fires after it, and it also fires if the action throws, so the
            // dialog is hidden either way.
            Task.Factory.StartNew(async () =>
            {
                action();
            }).ContinueWith(t =>
            {
                if (progress != null)
                    progress.Hide();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// The text becomes the dialog title, and no message body is set.
        /// </summary>
        public static void showMessageDialog(Activity activity,string text) {
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            builder.SetTitle(text);
            builder.SetPositiveButton("Ok", (a, b) => { });
            var dialog = builder.Create();
            dialog.Show();
            Button aceptar = dialog.GetButton((int)DialogButtonType.Positive);
            // Dismissal is wired on the fetched button, because the builder's handler above is
            // empty.
            aceptar.Click += delegate {
                dialog.Dismiss();
            };
        }

        public static void showMessageToast(Activity activity, string text)
        {
            Toast.MakeText(activity, text, ToastLength.Short).Show();
        }

        /// <summary>
        /// The positive button finishes the Activity and the negative button only dismisses the
        /// dialog. Both builder handlers are empty, so the behaviour comes from the Click handlers
        /// attached after Show.
        /// </summary>
        public static void closeAppBackKey(Activity activity, string title,string positiveOption, string negativeOption) {
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            builder.SetTitle(title);
            builder.SetPositiveButton(positiveOption, (a, b) => { });
            builder.SetNegativeButton(negativeOption, (a, b) => { });
            var dialog = builder.Create();
            dialog.Show();
            Button aceptar = dialog.GetButton((int)DialogButtonType.Positive);
            Button cancelar = dialog.GetButton((int)DialogButtonType.Negative);
            aceptar.Click += delegate {
                activity.Finish();
            };

            cancelar.Click += delegate {
                dialog.Dismiss();
            };
        }

        public void sendAppBackgroundBackKey(Activity activity, string title, string positiveOption, string negativeOption)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            builder.SetTitle(title);
            builder.SetPositiveButton(positiveOption, (a, b) => { });
            builder.SetNegativeButton(negativeOption, (a, b) => { });
            var dialog = builder.Create();
            dialog.Show();
            Button aceptar = dialog.GetButton((int)DialogButtonType.Positive);
            Button cancelar = dialog.GetButton((int)DialogButtonType.Negative);
            aceptar.Click += delegate {
                // Passing true lets the whole task move to the background even when this Activity
                // is not the root of its task.
                activity.MoveTaskToBack(true);
                dialog.Dismiss();
            };

            cancelar.Click += delegate {
                dialog.Dismiss();
            };
        }

        /// <summary>
        /// The layout id is inflated with a null parent, so the dialog's content comes entirely
        /// from the given layout. No buttons are added.
        /// </summary>
        public void showPopup(Activity contex,int layout)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(contex);
            builder.SetView(contex.LayoutInflater.Inflate(layout, null));
            AlertDialog dialog = builder.Create();
            dialog.Show();
        }
     }
}
