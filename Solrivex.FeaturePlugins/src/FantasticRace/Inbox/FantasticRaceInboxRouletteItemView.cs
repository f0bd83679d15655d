/*
 * Inbox row for one race compensation, built on the generated chips roulette base view. It carries
 * the compensation and an ordering priority, and ButtonClicked forwards subscriptions to the base
 * OkBtnClicked event.
 */
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Inapps.UI;
using Pulse;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox
{
    public class FantasticRaceInboxRouletteItemView : 
        BaseViews.FantasticRaceItemsfantastic_race_chips_roulette_inboxViewBase, 
        IInboxCompensationView,
        IInBoxItemView
    {
        public event System.Action ButtonClicked 
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public FantasticRaceInboxRouletteItemView(Pulse.Scene.Node root) : base(root)
        {
        }
        
        public int Priority { get; set; }
        public Network.Api.Common.Dto.SimpleCompensationDTO Gift { get; set; }
        public Vector2D ButtonPosition { get; }
    }
}
