/*
 * Specializes the reels-engine sound controller so that leaving the scatter state stops the
 * current background sound and restarts background playback with the reel sound model's free-spins
 * background node.
 */
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
	public class Game172BaseSlotSoundController : GameComponents.ReelsEngineSlotSoundController
	{
		public Game172BaseSlotSoundController(ServiceContainer container, System.Collections.Generic.List<SlotSoundConfigEntry> configEntries) : base(container, configEntries)
		{
		}

		public override void OnScatterExited(ReelEngine.NetAPI.ISpinResponse currentResponse, ReelEngine.NetAPI.ISpinResponse previousResponse)
		{
			StopBackgroundSound();
			_currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
			PlayBackgroundSound();
		}
	}
}
