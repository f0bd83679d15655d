/*
 * Gives the shared push code the app's notification icons and push sounds as Android resource ids.
 * PushSounds maps a sound file name to a raw resource id. "Default" maps to 0, which names no raw
 * resource.
 */
using System.Collections.Generic;
using Solrivex.Android.Common;

namespace Solrivex.Android
{
    public class ApkResources : IApkResources
    {
        public int PushBgId => Resource.Mipmap.notification;
        public int BigPushBgId => Resource.Drawable.big_notification_icon;
        public int IconId => Resource.Mipmap.ic_launcher;
        public int SmallIconId => Resource.Drawable.ic_notification;

        public Dictionary<string, int> PushSounds { get; }

        public ApkResources()
        {
            // Keys are case-sensitive, so a lookup must match, for example, "sfx_PN_5.wav"
            // exactly, even though the resource names are lower-case.
            PushSounds = new Dictionary<string, int>
            {
                {"Default", default(int)},
                {"sfx_PN_5.wav", Resource.Raw.sfx_pn_5},
                {"sfx_PN_7.wav", Resource.Raw.sfx_pn_7},
                {"sfx_PN_8.wav", Resource.Raw.sfx_pn_8},
                {"sfx_PN_9.wav", Resource.Raw.sfx_pn_9},
                {"sfx_PN_10.wav", Resource.Raw.sfx_pn_10},
                {"PushN_FreeGifts.wav", Resource.Raw.pushN_FreeGifts},
                {"PushN_TeamContest.wav", Resource.Raw.pushN_TeamContest}
            };
        }
    }
}
