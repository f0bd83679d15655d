/*
 * Tests the Android push path in two parts. AndroidNotificationHelper reads a push intent's extras
 * into a description. UINotificationBuilder turns a title, message, type, intent, background and
 * sound into a result that holds an id and a notification. The id tests call
 * AndroidNotificationHelper.Clear() first, because ids depend on earlier pushes. The last test
 * swaps the fixed resources for the installed app's own ApkResources, so layout and view ids come
 * from the app's generated Resource classes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Solrivex.Android;
using Solrivex.Android.Common;
using Xunit;

namespace Solrivex.Tests.SolrivexAndroidCommon
{
    // A push as the push service shows it while the game is in the background: its description
    // read from the push intent, then one system notification a push type.
    public class PushNotificationTests
    {
        /// <summary>
        /// Fixed resource ids 1 to 4. The sound table maps only "Default", the one name Show passes
        /// to SetSound.
        /// </summary>
        class ApkResources : IApkResources
        {
            public int PushBgId => 1;
            public int BigPushBgId => 2;
            public int IconId => 3;
            public int SmallIconId => 4;
            public Dictionary<string, int> PushSounds { get; } = new Dictionary<string, int> { { "Default", 0 } };
        }

        /// <summary>
        /// Builds a notification with everything fixed except the type and message, so calls differ
        /// only in those two.
        /// </summary>
        static UINotificationBuilder.NotificationResult Show(string type, string message)
        {
            return new UINotificationBuilder(Application.Context, new ApkResources())
                .SetTitle("Solrivex").SetMessage(message).SetType(type).SetIntent(new Intent())
                .SetBg("default").SetSound("Default").Build();
        }

        [Fact]
        public void A_push_intent_gives_its_decoded_message_and_colour_and_no_size_for_a_bad_one()
        {
            var intent = new Intent();
            intent.PutExtra("title", "Gift");
            intent.PutExtra("message", "100%20free%20coins");
            intent.PutExtra("notificationType", "coins");
            intent.PutExtra("textColor", "rgba(10, 20, 30, 0)");
            // "big" can't be read as a number, so the description's TitleSize comes back as 0.
            intent.PutExtra("titleSize", "big");

            var description = AndroidNotificationHelper.GetNotificationDescription(intent);

            // Each %20 decodes to a space, so "100%20free%20coins" gives "100 free coins".
            Assert.Equal("100 free coins", description.Message);
            Assert.Equal("coins", description.Type);
            // "rgba(10, 20, 30, 0)" reads in order as R 10, G 20, B 30, A 0.
            Assert.Equal(new[] { 10, 20, 30, 0 }, new int[] { description.TextColor.R, description.TextColor.G, description.TextColor.B, description.TextColor.A });
            Assert.Equal(0f, description.TitleSize);
        }

        [Fact]
        public void Pushes_of_one_type_share_one_notification_and_another_type_gets_its_own()
        {
            // Clearing first stops pushes from earlier tests from deciding the coins push's id.
            AndroidNotificationHelper.Clear();

            var coins = Show("coins", "100 coins");
            var moreCoins = Show("coins", "200 coins");
            var gift = Show("gift", "a gift");

            // The second coins push reuses the first push's id, so it replaces that notification.
            // The gift push gets an id of its own.
            Assert.Equal(coins.Id, moreCoins.Id);
            Assert.NotEqual(coins.Id, gift.Id);
            Assert.NotNull(moreCoins.Notification.BigContentView);
        }

        [Fact]
        public void A_push_built_with_the_app_s_resources_finds_its_layout_and_views_by_name()
        {
            // The app (009) as the device has it installed, with the ids aapt gave its resources.
            var app = Solrivex.Tests.Start.LaunchedApp.App();

            AndroidNotificationHelper.Clear();
            // Creates the app's own ApkResources by reflection, so the builder uses the app's real
            // resource ids.
            var push = new UINotificationBuilder(Application.Context, (IApkResources)Activator.CreateInstance(app.GetType("Solrivex.Android.ApkResources")))
                .SetTitle("Solrivex").SetMessage("a bonus").SetType("bonus").SetIntent(new Intent())
                .SetBg("default").SetSound("Default").Build();

            // Reads a constant from the app's generated Resource nested class. For example,
            // Id("Layout", "extended_notification") reads Resource+Layout.extended_notification.
            int Id(string type, string name) => (int)app.GetType("Solrivex.Android.Resource+" + type).GetField(name).GetValue(null);
            var big = push.Notification.BigContentView;
            Assert.Equal(Id("Layout", "extended_notification"), big.LayoutId);
            // Guards against both sides of the equality above being 0.
            Assert.NotEqual(0, big.LayoutId);
            // The message is a row of the big view's message holder, written into the row's message view.
            var row = Assert.Single(big.Children[Id("Id", "msg_holder")]);
            Assert.Equal(Id("Layout", "push_item_layout"), row.LayoutId);
            Assert.Equal("a bonus", row.Texts[Id("Id", "message")]);
        }
    }
}
