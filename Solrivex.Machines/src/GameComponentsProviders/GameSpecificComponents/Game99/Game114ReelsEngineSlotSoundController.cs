/*
 * Switches the background music to the free-spins track when the free-spins start popup closes. It
 * reads the state machine's current response rather than its parameters. When the condition passes
 * and the reel sound model has a free-spins node, it stops the playing background, makes that node
 * current and starts it.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	public class Game114ReelsEngineSlotSoundController : ReelsEngineSlotSoundController
	{
		public Game114ReelsEngineSlotSoundController(ServiceContainer container,List<SlotSoundConfigEntry> configEntries) : base(container, configEntries)
		{
		}

		public override void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			// Because && binds tighter than ||, this passes in two cases. It passes when there is
			// no sound configuration provider. It also passes when free-spins info exists and one
			// of three things holds: the event is "started" with stop-on-start set, the event is
			// "added" for a name other than freeRespin with stop-on-add set, or the
			// start-on-popup-end flag is set.
			if (_soundConfigurationProvider == null || StateMachine.CurrentResponse.FreeSpinsInfo != null
				&& (StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && _soundConfigurationProvider.StopBackgroundSoundOnStartFreeSpins
				|| (StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added" && StateMachine.CurrentResponse.FreeSpinsInfo.Name!= "freeRespin" && _soundConfigurationProvider.StopBackgroundSoundOnAddFreeSpins)
				|| _soundConfigurationProvider.StartFreeSpinsBackgroundOnEndFreeSpinsPopup))
			{
				if (_reelSoundModel.FreeSpinsBackgroundSoundNode != null)
				{
					StopBackgroundSound();
					_currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
					PlayBackgroundSound();
				}
			}
		}
	}
}
