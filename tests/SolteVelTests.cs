using System.Threading;
using Android.Content;
using Android.Locations;
using Newtonsoft.Json.Linq;
using SolteVel;
using trackingBaja1000;
using Xunit;

namespace Tests
{
    public class SolteVelTests
    {
        [Fact]
        public void Validators_check_text_email_connections_and_login()
        {
            using var f = new Fixture();
            var activity = f.Phone.Start("LoginActivity");
            // The asserts fix the returned values as they stand: true for non-empty text, false
            // for the empty string.
            Assert.True(Validators.TextIsEmpty("galbetra"));
            Assert.False(Validators.TextIsEmpty(""));
            Assert.True(Validators.isValidEmail("equipo@galbetra.mx"));
            Assert.False(Validators.isValidEmail("equipo@galbetra"));
            // A new Fixture phone starts with its connections on, so this holds before any radio
            // is switched off.
            Assert.True(Validators.checkInternet());
            f.Phone.Mobile = false;
            Assert.False(Validators.isDataOn(activity));
            // Data counts as off with mobile turned off, and with the radio also off; Wifi is
            // still on, so the Wifi check passes.
            f.Phone.MobileRadio = false;
            Assert.False(Validators.isDataOn(activity));
            Assert.True(Validators.isWifitaOn(activity));
            var validators = new Validators();
            // Login passes with both fields filled while Wifi alone is up; an empty password fails
            // and shows the credentials toast.
            Assert.True(validators.validateLogin("galbetra", "baja1000", activity));
            Assert.False(validators.validateLogin("galbetra", "", activity));
            Assert.True(f.Phone.Said("toast \"Usuario y/o contraseña invalidos\""));
            // With both Wifi and mobile off, the same valid credentials fail, and a different
            // toast reports no connections.
            f.Phone.Wifi = false;
            Assert.False(Validators.checkInternet());
            Assert.False(validators.validateLogin("galbetra", "baja1000", activity));
            Assert.True(f.Phone.Said("toast \"No hay conexiones disponibles\""));
        }

        [Fact]
        public void AndroidUI_shows_toasts_dialogs_and_popups_and_hides_the_keyboard()
        {
            using var f = new Fixture();
            var activity = f.Phone.Start("LoginActivity");
            f.Phone.Run(() => AndroidUI.showMessageToast(activity, "Bienvenido"));
            Assert.True(f.Phone.Said("toast \"Bienvenido\""));
            f.Phone.Run(() => AndroidUI.showMessageDialog(activity, "Carrera en curso"));
            f.Phone.TapDialog(DialogButtonType.Positive);
            Assert.True(f.Phone.Said("close dialog \"Carrera en curso\" [Ok]"));
            f.Phone.Run(() => new AndroidUI().sendAppBackgroundBackKey(activity, "¿Salir?", "Sí", "No"));
            f.Phone.TapDialog(DialogButtonType.Positive);
            Assert.True(f.Phone.Said("moved to background"));
            f.Phone.Run(() => new AndroidUI().showPopup(activity, trackingBaja1000.Resource.Layout.my_demo));
            // The popup is a dialog with an empty title whose body is the given layout.
            Assert.True(f.Phone.Said("show dialog \"\" view my_demo"));
            // Called once before any field has focus and again after typing; the keyboard must end
            // up hidden either way.
            f.Phone.Run(() => AndroidUI.hideKeyboard(activity));
            f.Phone.Type("username", "galbetra");
            f.Phone.Run(() => AndroidUI.hideKeyboard(activity));
            Assert.False(f.Phone.KeyboardShown);
        }

        [Fact]
        public void CloseAppBackKey_cancel_closes_the_dialog_and_confirm_finishes_the_activity()
        {
            using var f = new Fixture();
            var activity = f.Phone.Start("LoginActivity");
            f.Phone.Run(() => AndroidUI.closeAppBackKey(activity, "¿Salir?", "Sí", "No"));
            f.Phone.TapDialog(DialogButtonType.Negative);
            Assert.Empty(f.Phone.Dialogs);
            Assert.Single(f.Phone.Activities);
            f.Phone.Run(() => AndroidUI.closeAppBackKey(activity, "¿Salir?", "Sí", "No"));
            f.Phone.TapDialog(DialogButtonType.Positive);
            // Closing is polled with WaitUntil because the app-closed entry may be logged after
            // TapDialog returns.
            f.WaitUntil(() => f.Phone.Said("app closed"));
        }

        [Fact]
        public void LoadLongProcessMethods_run_their_action_then_close_the_progress()
        {
            using var f = new Fixture();
            var activity = f.Phone.Start("LoginActivity");
            int steps = 0;
            // The action sleeps 200 ms, so the progress dialog is still up when Run returns;
            // waiting for zero dialogs is what shows the action finished.
            f.Phone.Run(() => AndroidUI.LoadLongProcessMethod(activity, () => { Thread.Sleep(200); steps++; }, "Cargando", "Espere", "Listo"));
            f.WaitUntil(() => f.Phone.Dialogs.Count == 0);
            Assert.Equal(1, steps);
            Assert.True(f.Phone.Said("toast \"Listo\""));
            // This overload takes no completion message, and the check right after Run shows its
            // progress dialog is open while the action runs.
            f.Phone.Run(() => new AndroidUI().LoadLongProcessMethod(activity, () => { Thread.Sleep(200); steps++; }, "Cargando", "Espere"));
            Assert.Single(f.Phone.Dialogs);
            f.WaitUntil(() => f.Phone.Dialogs.Count == 0);
            Assert.Equal(2, steps);
        }

        [Fact]
        public void Service_reads_the_device_and_posts_to_a_server()
        {
            using var f = new Fixture();
            var activity = f.Phone.Start("LoginActivity");
            var service = new SolteVel.Service();
            // No GPS fix is set yet, so no location comes back; setting one makes it readable at
            // once.
            Assert.Null(SolteVel.Service.getLocation());
            f.Phone.Gps = new Location(LocationManager.GpsProvider) { Latitude = 31.8667, Longitude = -116.5964 };
            Assert.Equal(-116.5964, SolteVel.Service.getLocation().Longitude);
            Assert.Equal("Galbetra Racing", SolteVel.Service.getAppName(activity));
            Assert.Equal("com.galbetra.trackingbaja1000", SolteVel.Service.getPackageName(activity));
            Assert.Equal("com.galbetra.trackingbaja1000", service.checkPackageName(activity));
            Assert.Equal("Samsung SM-G950F", service.getDeviceName());
            // Default identity gives "Samsung SM-G950F"; with model "Google Pixel 3" and
            // manufacturer "Google", the pinned result is the model alone, with no repeated
            // manufacturer.
            f.Phone.Manufacturer = "Google";
            f.Phone.Model = "Google Pixel 3";
            Assert.Equal("Google Pixel 3", service.getDeviceName());
            Assert.Equal(28, service.checkOSVersion());
            // The request goes through the phone's proxy to the Fixture's server; one call sends a
            // JObject body, the other a raw JSON string.
            var byObject = SolteVel.Service.requestToServer<LoginModel>(Configuration.ApiBaseAddress, "login/galbetra/baja1000", new JObject { ["origen"] = "prueba" });
            Assert.Equal("Equipo Galbetra", byObject.UsuarioNombre);
            var byString = SolteVel.Service.requestToServer<LoginModel>(Configuration.ApiBaseAddress, "login/prensa/mal", "{}");
            // Bad credentials still give back a model, only with no token.
            Assert.Null(byString.Token);
        }

        [Fact]
        public void Library_name_takes_the_apps_value()
        {
            using var f = new Fixture();
            // The library's resource id for library_name must equal the app's.
            Assert.Equal(trackingBaja1000.Resource.String.library_name, SolteVel.Resource.String.library_name);
        }
    }
}
