/*
 * Supplies reel strips looked up by config name to the base controller, which is always told that
 * named lookup is available. Each reel of the chosen config is turned into a new array, so callers
 * get a fresh jagged array.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	using ReelEngine.GameConfig;
	using System.Linq;

	public class ExtendableGameConfigController : GameConfigController
	{
		public ExtendableGameConfigController(Pulse.ServiceContainer container, bool triggerOnRespins = false)
			: base(container, null, triggerOnRespins)
		{
		}

		protected override bool HasRegistredExternalReelsFromName => true;

		protected override int[][] GetExternalReelsFromName(string name)
		{
			ISpinConfig spinConfig = this._gameConfig.GetNamedConfig(name);

			// An unknown name falls back to the free-spin reels once a round is past its "started"
			// event, otherwise to the regular reels when they exist, else to the static reels.
			if (spinConfig == null)
			{
				if (this.StateMachine.CurrentResponse.IsFreeSpins &&
					this.StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					return this._gameConfig.FreeSpinConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
				}
				else
				{
					if (this._gameConfig?.RegularSpinConfig?.SpinedReels != null)
					{
						return this._gameConfig.RegularSpinConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
					}
					else
					{
						return this._gameConfig.StaticConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
					}
				}
			}

			return spinConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
		}
	}
}
