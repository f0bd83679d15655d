/*
 * Game180 icon state names as string constants: use, activate, open and close, update, anim, the
 * collect pair, and net on and off.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public static class Game180IconStates
    {
        public const string UseState = "use";
        public const string ActivateState = "activate";
        public const string CloseState = "close";
        public const string Default = "default";
        public const string UpdateState = "update";
        public const string AnimState = "anim";
        public const string CollectState = "collect";
        public const string CollectInitState = "collect_init";
        public const string OpenState = "open";
        /// <summary>
        /// NetOffState and NetOnState hold the plain values off and on, with no net prefix.
        /// </summary>
        public const string NetOffState = "off";
        public const string NetOnState = "on";
    }
}
