using System.Collections.Concurrent;
using DG.Tweening;
using Solrivex.Features.Common.RotatingCoins;
using Solrivex.Features.Compensations.Animations;
using Solrivex.Features.UI.Rewards.BasicRewardPopupView;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Shared.Trace;
using Pulse.Resources;
using Pulse.Scene;
using DG.Tweening.Core;
using Solrivex.Common.Metrics;
using Solrivex.Common.Utils;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.Services.Compensations;
using Solrivex.Storage;
using Solrivex.Services.Environment.Navigation;
using Solrivex.Services.Localization.Balance;
using Solrivex.Shared.Features;
using Pulse.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The player's choice when out of rolls: close, buy more, or go to a slot.
    /// </summary>
    public enum SnakesNoRollsResult
    {
        Close,
        Buy,
        Slot
    }
}
