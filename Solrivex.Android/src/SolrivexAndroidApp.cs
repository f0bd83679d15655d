/*
 * Application class that sets up the Branch, Intercom and OneSignal SDKs once per process, before
 * any activity runs. The Branch metadata turns automatic link handling on and selects test mode.
 * Intercom starts with its launcher and in-app messages hidden.
 */
using Android.Runtime;
using Solrivex.Android.Common;

namespace Solrivex.Android
{
    [global::Android.App.Application(AllowBackup = true)]
    [global::Android.App.MetaData("io.branch.sdk.auto_link_disable", Value="false")]
    [global::Android.App.MetaData("io.branch.sdk.TestMode", Value="true")] //Live: false
    [global::Android.App.MetaData("io.branch.sdk.BranchKey", Value = "YOUR_BRANCH_KEY")]
    public class SolrivexAndroidApp : global::Android.App.Application
    {
        /// <summary>
        /// The JNI constructor lets the runtime create the managed peer for the Java application
        /// object.
        /// </summary>
        public SolrivexAndroidApp(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override void OnCreate()
        {
            base.OnCreate();
            BranchXamarinSDK.BranchAndroid.GetAutoInstance(ApplicationContext);
            
            AndroidIntercom.InitAndroid(this);

            OneSignalSDK.Xamarin.OneSignal.Default.Initialize("YOUR_ONESIGNAL_APP_ID");
        }
    }
}
