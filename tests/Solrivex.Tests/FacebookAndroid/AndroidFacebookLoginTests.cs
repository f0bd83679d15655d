using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Facebook.Android;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Xunit;

namespace Solrivex.Tests.FacebookAndroid
{
    public class AndroidFacebookLoginTests
    {
        // Hands its activity results on as the game's main activities do.
        internal class HostActivity : Activity, IActivityLifecycle
        {
            public int ResultCount;

            public event Action<Bundle> Created = delegate { };
            public event Action Stopped = delegate { };
            public event Action Resumed = delegate { };
            public event Action Paused = delegate { };
            public event Action Destroyed = delegate { };
            public event Action<int, Result, Intent> Resulted = delegate { };
            public event Action<Bundle> StateSaved = delegate { };

            protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                base.OnActivityResult(requestCode, resultCode, data);
                ResultCount++;
                Resulted(requestCode, resultCode, data);
            }
        }

        [Fact(Timeout = 10000)]
        public async Task A_cancelled_sign_in_is_retried_without_birthday_and_then_raises_user_cancelled()
        {
            var activity = new HostActivity();
            var settings = new FacebookSettings(() => "app", TimeSpan.FromSeconds(5), new[] { "public_profile", "user_birthday" });

            using (var facebook = new AndroidFacebook(activity, activity, settings, new FbLoggerStub()))
            {
                await Assert.ThrowsAsync<FacebookUserCancelledException>(() => facebook.Login());

                Assert.Equal(2, activity.ResultCount);
                Assert.Null(facebook.GetFacebookSession());
            }
        }

        /// <summary>A cancelled sign-in that never asked for the birthday is not retried.</summary>
        [Fact(Timeout = 10000)]
        public async Task A_cancelled_sign_in_without_birthday_raises_user_cancelled_at_once()
        {
            var activity = new HostActivity();
            var settings = new FacebookSettings(() => "app", TimeSpan.FromSeconds(5), new[] { "public_profile" });

            using (var facebook = new AndroidFacebook(activity, activity, settings, new FbLoggerStub()))
            {
                await Assert.ThrowsAsync<FacebookUserCancelledException>(() => facebook.Login());

                Assert.Equal(1, activity.ResultCount);
            }
        }
    }
}
