/*
 * Decides whether a Game90 module may spin, stop and show win lines for the current response,
 * using its first free-spin parameter and its spin modes.
 */
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using System;
using System.Linq;
using reelengine.pcl;
using ReelEngine.NetAPI;
using reelengine.pcl.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
	public class Game90ModuleActionChecker : Game90MainModuleActionChecker
	{
		public Game90ModuleActionChecker(ServiceContainer container) : base(container)
		{
		}

		public override bool IsSpinAllowed
		{
			get
			{
				var value = false;
				var modularResponse = _gameStateMachine.CurrentResponse as ModularSpinResponse;
				if (modularResponse?.ModuleReelStates != null)
				{
					// A module spins when the response has a reel state keyed by its first
					// free-spin parameter. Otherwise, a ModuleIsOpen group whose SymbolId equals
					// that parameter also allows it. For example, parameter 6 with no key "6" but
					// a ModuleIsOpen SymbolId of 6 gives true. With no module reel states the
					// result is false.
					var freeSpinParameter = _spinConditions.FreeSpinParameterValues[0];
					value = modularResponse.ModuleReelStates.ContainsKey(freeSpinParameter.ToString());

					if (!value && (modularResponse)?.SpecialSymbolGroups != null)
					{
						var moduleIsOpen = modularResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "ModuleIsOpen");
						if (moduleIsOpen != null)
						{

							var una = moduleIsOpen.SymbolId;
							int xy = _spinConditions.FreeSpinParameterValues[0];
							value = una == xy && una != null;
						}
					}
				}

				return value;
			}
		}

		public override bool IsStopAllowed
		{
			get
			{
				var modularResponse = _gameStateMachine.CurrentResponse as ModularSpinResponse;
				// Stopping needs the reel-state key itself; the ModuleIsOpen fallback does not
				// apply here.
				var value = modularResponse?.ModuleReelStates != null && modularResponse.ModuleReelStates.ContainsKey(_spinConditions.FreeSpinParameterValues[0].ToString());
				return value;
			}
		}

		public override bool IsWinLinesAllowed
		{
			get
			{
				// Win lines show in base play for BaseGame modules, or in free spins after the
				// start round for LockGame modules whose type list is null or contains the current
				// round's name.
				return !_gameStateMachine.CurrentResponse.IsFreeSpins && _spinConditions.SpinModes.Contains(ModuleSpinMode.BaseGame) ||
					_gameStateMachine.CurrentResponse.IsFreeSpins
					&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
					&& _spinConditions.SpinModes.Contains(ModuleSpinMode.LockGame)
					&& (_spinConditions.FreeSpinTypes == null ||
						_spinConditions.FreeSpinTypes.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
			}
		}
	}
}
