/*
 * Resolves the reel strips for a named config and returns each strip as a new array. When no
 * config has that name, it falls back according to the game phase.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using System.Linq;
    using Pulse;

    public class Game180ExtendableGameConfigController : ExtendableGameConfigController
    {
        public Game180ExtendableGameConfigController(ServiceContainer container, bool triggerOnRespins = false)
            : base(container, triggerOnRespins)
        {
        }

        /// <summary>
        /// Fallback order for an unknown name: free-spin strips while free spins are running and
        /// not finished, then regular-spin strips if present, otherwise static strips.
        /// </summary>
        protected override int[][] GetExternalReelsFromName(string name)
        {
            var namedConfig = this._gameConfig.GetNamedConfig(name);

            if (namedConfig == null)
            {
                if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    return this._gameConfig.FreeSpinConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
                }
                // The null-conditional checks let a missing regular config fall through to the
                // static strips.
                if (this._gameConfig?.RegularSpinConfig?.SpinedReels != null)
                {
                    return this._gameConfig.RegularSpinConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
                }

                return this._gameConfig.StaticConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
            }
            return namedConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
        }
    }
}
