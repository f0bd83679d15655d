/*
 * Plays this game's slot sounds through the base controller while replacing its bonus enter and
 * exit handling with no-ops.
 */
using Pulse;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	public class Game99ReelsEngineSlotSoundController : ReelsEngineSlotSoundController
	{
	    public Game99ReelsEngineSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries)
	        : base(container, configEntries)
	    {
	    }

	    /// <summary>
	    /// Empty overrides with no base call, so neither bonus hook runs the base implementation.
	    /// </summary>
	    public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
           
        }

		public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
           
        }

	}
}
