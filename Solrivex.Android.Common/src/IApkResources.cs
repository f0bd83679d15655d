/*
 * Supplies Android resource ids for push backgrounds and icons, plus a string-keyed map of push
 * sound resource ids.
 */
using System.Collections.Generic;

namespace Solrivex.Android
{
    public interface IApkResources
    {
        int PushBgId { get; }
        int BigPushBgId { get; }

        int IconId { get; }

        int SmallIconId { get; }

        Dictionary<string, int> PushSounds { get; }
    }
}
