// SolteVel's example: each call of the library once, on the phone stand-in, with the app's
// LoginActivity as the caller; what the screen shows is printed after "screen:".
using System;
using System.Threading;
using Android.Content;
using Android.Locations;
using Newtonsoft.Json.Linq;
using SolteVel;
using Stubs;

// The phone reads the designer class, manifest and assets beside the app's assembly, becomes
// Phone.Current and starts its UI thread; it comes first because contexts and dialogs read
// Phone.Current when they are made.
var phone = new Phone(typeof(trackingBaja1000.LoginActivity).Assembly) { Out = line => Console.WriteLine("    screen: " + line) };
// Start launches the activity on the phone's UI thread and waits, so OnCreate has run and the
// layout is set before the activity is used below.
var activity = phone.Start("LoginActivity");
void Show(string call, object result) => Console.WriteLine(call + " -> " + (result ?? "null"));

Show("Validators.TextIsEmpty(\"galbetra\")", Validators.TextIsEmpty("galbetra"));
Show("Validators.TextIsEmpty(\"\")", Validators.TextIsEmpty(""));
Show("Validators.isValidEmail(\"equipo@galbetra.mx\")", Validators.isValidEmail("equipo@galbetra.mx"));
Show("Validators.isValidEmail(\"equipo@galbetra\")", Validators.isValidEmail("equipo@galbetra"));
Show("Validators.checkInternet()", Validators.checkInternet());
// Wifi stays on, so the phone keeps routing web requests through its Internet proxy; only the
// mobile flag changes.
phone.Mobile = false;
Show("Validators.isDataOn() with mobile data off", Validators.isDataOn(activity));
Show("Validators.isWifitaOn() with wifi on", Validators.isWifitaOn(activity));
// Run executes the call on the UI thread and blocks until it ends; an exception thrown there is
// rethrown here with its stack trace.
Show("validateLogin(\"galbetra\", \"\")", phone.Run(() => new Validators().validateLogin("galbetra", "", activity)));

Console.WriteLine("AndroidUI.showMessageToast(\"Bienvenido\")");
phone.Run(() => AndroidUI.showMessageToast(activity, "Bienvenido"));
Console.WriteLine("AndroidUI.showMessageDialog(\"Carrera en curso\"), then Ok");
phone.Run(() => AndroidUI.showMessageDialog(activity, "Carrera en curso"));
// TapDialog clicks that button on the last shown alert dialog offering it, running its listener
// and then dismissing the dialog.
phone.TapDialog(DialogButtonType.Positive);
Console.WriteLine("sendAppBackgroundBackKey(\"¿Enviar a segundo plano?\"), then Sí");
phone.Run(() => new AndroidUI().sendAppBackgroundBackKey(activity, "¿Enviar a segundo plano?", "Sí", "No"));
phone.TapDialog(DialogButtonType.Positive);
Console.WriteLine("showPopup(Resource.Layout.my_demo)");
phone.Run(() => new AndroidUI().showPopup(activity, trackingBaja1000.Resource.Layout.my_demo));
Console.WriteLine("hideKeyboard() after typing into username");
// Type sets the text, gives the view focus and marks the keyboard shown, so the next call finds a
// focused view.
phone.Type("username", "galbetra");
phone.Run(() => AndroidUI.hideKeyboard(activity));
int steps = 0;
Console.WriteLine("AndroidUI.LoadLongProcessMethod(3 steps, \"Listo\")");
// The lambda raises steps to 3 in 100 ms sleeps; the count printed below shows how much of it has
// run.
phone.Run(() => AndroidUI.LoadLongProcessMethod(activity, () => { for (; steps < 3; steps++) Thread.Sleep(100); }, "Cargando", "Espere", "Listo"));
// Wait sleeps a second and then runs an empty action through the UI queue, so anything queued
// before it has run by the time steps is read.
phone.Wait(1);
Show("  steps run", steps);
Console.WriteLine("new AndroidUI().LoadLongProcessMethod(2 more steps)");
phone.Run(() => new AndroidUI().LoadLongProcessMethod(activity, () => { for (int i = 0; i < 2; i++, steps++) Thread.Sleep(100); }, "Cargando", "Espere"));
phone.Wait(1);
Show("  steps run", steps);

Show("Service.getLocation() with no fix", Service.getLocation());
phone.Gps = new Location(LocationManager.GpsProvider) { Latitude = 31.8667, Longitude = -116.5964 };
var location = Service.getLocation();
Show("Service.getLocation() after a fix", location.Latitude + ", " + location.Longitude);
Show("Service.getAppName()", Service.getAppName(activity));
Show("Service.getPackageName()", Service.getPackageName(activity));
Show("checkPackageName()", new Service().checkPackageName(activity));
Show("getDeviceName()", new Service().getDeviceName());
Show("checkOSVersion()", new Service().checkOSVersion());
var byObject = Service.requestToServer<trackingBaja1000.LoginModel>(trackingBaja1000.Configuration.ApiBaseAddress, "login/galbetra/baja1000", new JObject { ["origen"] = "ejemplo" });
Show("requestToServer<trackingBaja1000.LoginModel>(login/galbetra/baja1000, JObject)", byObject.UsuarioNombre + ", error " + (byObject.Error ?? "none"));
var byString = Service.requestToServer<trackingBaja1000.LoginModel>(trackingBaja1000.Configuration.ApiBaseAddress, "login/prensa/mal", "{\"origen\": \"ejemplo\"}");
Show("requestToServer<trackingBaja1000.LoginModel>(login/prensa/mal, string)", "token " + (byString.Token ?? "none") + ", error " + byString.Error);
Show("SolteVel.Resource.String.library_name", SolteVel.Resource.String.library_name + " (the app's is " + trackingBaja1000.Resource.String.library_name + ")");

Console.WriteLine("closeAppBackKey(\"¿Salir?\"), then No, then again and Sí");
phone.Run(() => AndroidUI.closeAppBackKey(activity, "¿Salir?", "Sí", "No"));
phone.TapDialog(DialogButtonType.Negative);
phone.Run(() => AndroidUI.closeAppBackKey(activity, "¿Salir?", "Sí", "No"));
phone.TapDialog(DialogButtonType.Positive);
// Gives anything the Sí answer posted to the UI thread time to run before the phone shuts down.
phone.Wait(0.2);
// Dispose pauses every remaining activity on the UI thread and then closes the queue, after which
// posts are dropped.
phone.Dispose();
