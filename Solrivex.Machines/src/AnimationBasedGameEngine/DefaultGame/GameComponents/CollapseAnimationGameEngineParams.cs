using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents
{
    /// <summary>
    /// Parameters for collapse animations, where we have just one placeholder for all reels and collapse them down and show
    /// new ones from above.
    /// </summary>
    internal class CollapseAnimationGameEngineParams : AnimationGameEngineParams, ICollapseAnimationGameEngineParams
    {
        /// <summary>
        /// Parent node ID of placeholder, to which we load reels. That node will shift.
        /// </summary>
        public string CollapsePlaceholderNodeId { get; set; }

        /// <summary>
        /// Animations that'll be played on the node above across all reels. For the first reel it'll just be played,
        /// for all the others it'll start on previous reelhistanim.started event.
        /// </summary>
        public string CollapseHideAnimName { get; set; }

        /// <summary>
        /// Same as CollapseHideAnimName, but for showing new icons.
        /// </summary>
        public string CollapseShowAnimName { get; set; }
    }
}
