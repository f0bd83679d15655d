// Plain stand-in for AndroidX AppCompat's AppCompatActivity (AndroidX.AppCompat.App), written from
// the callers in Solrivex.Android: an activity like any other, driven by the host through the
// Android stand-in.
using Android.App;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : Activity
	{
	}
}
