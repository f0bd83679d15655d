/*
 * Game185 form of bet-change handling: progress exists when the current response has any special
 * symbol group of Type "Net", and resetting progress returns the frame component's action that
 * removes all frames on a bet change.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using reelengine.pcl;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
	public class Game185SpecialChangeBetComponent : SpecialChangeBetComponent
	{
		private Game185FrameComponent _frameComponent;
		
		public Game185SpecialChangeBetComponent(ServiceContainer container) : base(container)
		{
			_frameComponent = container.GetService<Game185FrameComponent>();
		}

		/// <summary>
		/// A null group list counts as no progress.
		/// </summary>
		protected override bool HasProgress => _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net");

		protected override AbstractAction ResetProgress()
		{
			return _frameComponent.RemoveAllFramesOnBetChanged();
		}
	}
}
