using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents
{
    /// <summary>
    /// Scene node ids, animation names and state names the animation engine looks up; the format
    /// strings take an icon type or name in place of {0}.
    /// </summary>
    public class AnimationGameEngineParams : IAnimationGameEngineParams
    {
        /// <summary>
        /// ID of placeholder, that must be child of 3d parrent and contains all reels. When responce is received we need to load reels.
        /// </summary>
        public string SlotPlaceholderId { get; set; }

        /// <summary>
        /// Same as SlotPlaceholderId but for situations, when we need to create one more slot for respin.
        /// </summary>
        public string RespinSlotPlaceholderId { get; set; }

        /// <summary>
        /// ID of placeholder, that states for a single icon.
        /// </summary>
        public string IconPlaceholderId { get; set; }

        /// <summary>
        /// Animation name for icon, that returns icon to original state.
        /// </summary>
        public string HideAnimName { get; set; }

        /// <summary>
        /// Show animatin name for icon, that shows icon.
        /// </summary>
        public string ShowAnimName { get; set; }

        /// <summary>
        /// State playing right after hide and show animations.
        /// </summary>
        public string IdleStateName { get; set; }

        /// <summary>
        /// Icon container name with {0} instead of icon type.
        /// </summary>
        public string IconContainerIdFormat { get; set; }

        /// <summary>
        /// Icon name with {0} instead of icon name. Placed within container.
        /// </summary>
        public string IconIdFormat { get; set; }

        /// <summary>
        /// Id of the node whose events report that icons have stopped.
        /// </summary>
        public string IconsStopEventTrackerId { get; set; }

        /// <summary>
        /// Format for the state an icon enters when it stops.
        /// </summary>
        public string IconStopStateFormat { get; set; }
    }
}
