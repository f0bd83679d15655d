using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// The level map. With a level-up event the avatar walks from LevelToStartJumping and the
    /// reached levels' prizes are handed out; without one the map is only shown.
    /// </summary>
    public class LevelMapOperation : PopupOperation<LevelMapController, LevelMapView, LevelUpResult>
    {
        public LevelMapSpinResultDTO LevelUpEvent { get; }
        public LevelUpGift LevelUpGift { get; }
        public int LevelToStartJumping { get; }
        public bool AllowTutorial { get; }

        public LevelMapOperation(LevelMapSpinResultDTO levelUpEvent, LevelUpGift levelUpGift, int levelToStartJumping, bool allowTutorial,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            LevelUpEvent = levelUpEvent;
            LevelUpGift = levelUpGift;
            LevelToStartJumping = levelToStartJumping;
            AllowTutorial = allowTutorial;
        }

        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
