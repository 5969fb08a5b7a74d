/*
 * Runs the sign-in screen. A click checks connectivity and the two fields, then shows a progress
 * dialog and calls the login service on a new thread. The result is handled back on the UI thread:
 * a success stores the token in Configuration and opens MapActivity, and a failure shows a toast.
 * Both outcomes dismiss the dialog. init must run after SetContentView so the views exist, and
 * before initDelegates, which attaches to the button it finds.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using trackingBaja1000;
using SolteVel;
using System.Threading;

namespace trackingBaja1000
{
    [Activity(Label = "LoginActivity", Icon = "@drawable/icon")]
    public class LoginActivity : Activity{


		private Configuration config = new Configuration();
		/// <summary>
		/// Created in the click handler and dismissed in startSession's UI callback on both
		/// outcomes.
		/// </summary>
		private ProgressDialog progress;

		private TextView username;
		private TextView password;
		private Button login;

		protected override void OnCreate (Bundle bundle)
		{
			// Must come before SetContentView, since Android rejects window features once content
			// is set.
			RequestWindowFeature (WindowFeatures.NoTitle);
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Login);
			init ();
			initDelegates ();
		}
		public void init(){
			login = FindViewById<Button>(Resource.Id.buttom_login);
			username = FindViewById<TextView>(Resource.Id.username);
			password = FindViewById<TextView>(Resource.Id.password);
		}

		public void initDelegates(){
			this.login.Click += delegate {


				if (Validators.checkInternet ()) {

					if (!Validators.TextIsEmpty (username.Text) || !Validators.TextIsEmpty (password.Text)) {

						AndroidUI.showMessageToast (this, "Ingrese su usuario y contraseña");
					
					} else {

						progress = ProgressDialog.Show (this, "Cargando...", "Por favor espere", true);

						new Thread (new ThreadStart (delegate {
							 
							// The login request runs on this thread, so the UI stays free while the
							// progress dialog shows.
							startSession ();

						})).Start ();

					}

				} else {
					AndroidUI.showMessageToast (this, "Por favor verifique su conexión a internet.");

				}
			};
		}

    
		private void startSession(){

			LoginModel loginResult = new Service ().login(username.Text, password.Text);

			// The answer is shown on the UI thread.
			RunOnUiThread (delegate {
				// A null Error on the returned model is the only case treated as a successful
				// login.
				if (loginResult.Error == null) {	
					config.setToken (loginResult.Token);

					this.StartActivity (new Intent (this, typeof(MapActivity)));
					// Finishing removes the login screen from the back stack; its dialog goes first.
					progress.Dismiss ();
					Finish ();

				} else {
					AndroidUI.showMessageToast(this, "Usuario y/o contraseña inválidos");
					progress.Dismiss ();
				}
			});
		}
    }
}
