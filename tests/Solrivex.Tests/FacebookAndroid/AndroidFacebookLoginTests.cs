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

        /// <summary>
        /// A cancelled sign-in that asked for the birthday is retried once without it; one that never
        /// asked for it is not retried. Either way it then raises user cancelled with no session.
        /// </summary>
        [Theory(Timeout = 10000)]
        [InlineData(2, "public_profile", "user_birthday")]
        [InlineData(1, "public_profile")]
        public async Task A_cancelled_sign_in_is_retried_without_birthday_only_if_it_asked_for_it_and_then_raises_user_cancelled(int results, params string[] permissions)
        {
            var activity = new HostActivity();
            var settings = new FacebookSettings(() => "app", TimeSpan.FromSeconds(5), permissions);

            using (var facebook = new AndroidFacebook(activity, activity, settings, new FbLoggerStub()))
            {
                await Assert.ThrowsAsync<FacebookUserCancelledException>(() => facebook.Login());

                Assert.Equal(results, activity.ResultCount);
                Assert.Null(facebook.GetFacebookSession());
            }
        }
    }
}
