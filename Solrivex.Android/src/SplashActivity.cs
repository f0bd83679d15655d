/*
 * Launcher activity that shows the splash theme and at once starts MainActivity. NoHistory keeps
 * it out of the back stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using System.Threading.Tasks;

namespace Solrivex.Android
{
    [Activity(Label = "Solrivex Slots", MainLauncher = true,
         Theme = "@style/Theme.Splash",
          Icon = "@drawable/icon",
          NoHistory = true,
          RoundIcon = "@drawable/ic_launcher",
          ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
          ScreenOrientation = ScreenOrientation.SensorLandscape,
          LaunchMode = LaunchMode.SingleTask)]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnResume()
        {
            base.OnResume();

            // The launch runs on the thread pool, so OnResume returns at once. Each resume starts
            // another launch, and SingleTask on MainActivity reuses the running instance.
            Task taskStartApp = new Task(StartMainActivity);
            taskStartApp.Start();
        }

        private void StartMainActivity()
        {
            // Uses the application context because this runs off the UI thread.
            StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        }
    }
}
