using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    /// <summary>
    /// The piggy bank item of the inbox; its button buys the piggy bank.
    /// </summary>
    public interface IFantasticRacePiggyInboxView : IInBoxItemView
    {
    }
}
