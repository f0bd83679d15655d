/*
 * Derives a config controller from GameConfigController and overrides a set of state-machine
 * transition hooks. None of the overrides call the base method, so the base class's handling of
 * those transitions never runs for this game.
 */
using Autofac;
using Solrivex.Machines.Slots.Common;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
    /// <summary>
    /// Every override below is left empty, so this controller ignores these state transitions and
    /// does not apply any config changes on them.
    /// </summary>
    public class Game169ExtendableGameConfigController : GameConfigController
    {
        /// <summary>
        /// triggerOnRespins defaults to false and is passed through unchanged, while the base
        /// receives null as its second argument.
        /// </summary>
        public Game169ExtendableGameConfigController(ServiceContainer container, bool triggerOnRespins = false)
            : base(container, null, triggerOnRespins)
        {
        }

        /// <summary>
        /// Unlike the other overrides, this hook is protected, so it cannot be called from outside
        /// the class hierarchy.
        /// </summary>
        protected override void OnBeginRespinEntered(ISpinResponse currentResponse, ISpinResponse previourResponse)
        {
        }

        public override void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {

        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        /// <summary>
        /// Free-spin recovery is overridden too, so resumed free spins take the same empty path as
        /// fresh ones.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {

        }
    }
}
