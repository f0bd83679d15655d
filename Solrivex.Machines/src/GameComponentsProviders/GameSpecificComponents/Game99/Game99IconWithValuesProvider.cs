/*
 * Maintains per-position value labels for this game's price icons and feeds them to three entity
 * systems that it registers. Real values come from the current spin response's special symbol
 * groups of type or marker "SymbolPrice" and "SymbolPriceShow", and they are kept in the base
 * dictionary keyed by reel position. A second dictionary holds filler values, either copied from
 * real ones or drawn at random, and is rebuilt when acceleration waits and when the request wait
 * ends. Game state machine events drive the cycle: Init writes components straight onto icon
 * entities, and Accelerate clears real values outside free spins. The placement and render systems
 * receive this provider, whose public GetFakeValueDescription serves filler values by reel and
 * line.
 */
using System;
using Solrivex.Machines.Slots.Common;
using System.Collections.Generic;
using Pulse.Entities;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Common.Services;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	using Index = Pulse.Entities.Index;
	class Game99IconWithValuesProvider : AbstractIconWithValuesProvider
	{
		/// <summary>
		/// Component index of IconValueDescription, looked up once in the constructor and reused in
		/// the HasComponent checks.
		/// </summary>
		private readonly Index _iconValueDescriptionIndex;
		private Common.SlotSession _slotSession;
		private IDeviceInfoProvider _deviceInfo;
		/// <summary>
		/// Filler descriptions keyed by reel position. CreateFakeValues and GetFakeValueDescription
		/// fill it, and ClearFakeValues empties it.
		/// </summary>
		protected readonly Dictionary<int, IconValueDescription> _fakeValueDescriptions;
		
		public Game99IconWithValuesProvider (Pulse.ServiceContainer container) : base (container)
		{
			_fakeValueDescriptions = new Dictionary<int, IconValueDescription> ();

			_deviceInfo = container.GetService<IDeviceInfoProvider> ();
			_slotSession = container.GetService<SlotSession> ();

			_iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex ("IconValueDescription");
			_gameStateMachine.Init.Entered += AddInitValuesToIcons;
			_gameStateMachine.Accelerate.Entered += ClearValues;
			// WaitRequest.Exited gets ClearFakeValues before CreateFakeValues, so the filler set
			// is emptied and then rebuilt; swapping these two lines would wipe the values just
			// built.
			_gameStateMachine.WaitRequest.Exited += ClearFakeValues;
			_gameStateMachine.WaitAccelerationComplete.Entered += CreateFakeValues;
			_gameStateMachine.WaitRequest.Exited += CreateFakeValues;
			_gameStateMachine.EndFreeSpinsPopup.Exited += ClearFakeValues;
		}

		private string GetIconPath()
		{
			// When ResPlatform is "wp", icons come from a separate folder; every other platform
			// shares the default one.
			if (_deviceInfo.ResPlatform == "wp")
			{
				return "slot/icons_wp8/";
			}
			else
			{
				return "slot/icons/";
			}
		}
			
		protected override void CreateSystems ()
		{

			// Update order values are 600 for the portal system, 700 for placement and 1 for the
			// renderer. Only the renderer is kept in a field after Register.
			var iconValueMoveSystem = new IconWithValuesPortalSystem (
				                          _reelsEngine.EntityEngine,
				                          _reelsEngine.EntityCacheHolder,
				                          _reelsEngine.InternalConfig);
			iconValueMoveSystem.UpdateOrder = 600;
			iconValueMoveSystem.Register ();

			var movementSystem = new Game99IconWithValuesPlacementSystem (
				                     _reelsEngine.EntityEngine,
				                     _reelsEngine.EntityCacheHolder,
				                     this);
			movementSystem.UpdateOrder = 700;
			movementSystem.Register ();

			_renderSystem = new Game99IconWithValuesRenderSystem (
				_reelsEngine.EntityEngine,
				_reelsEngine.EntityCacheHolder,
				_iconNodeProvider.StaticIconsNode,
				_iconNodeProvider.AnimIconsNode,
				_sceneCache,
				this);
			_renderSystem.UpdateOrder = 1;
			_renderSystem.Register ();
		}

		protected override void CreateValues ()
		{
		    double roundFactor = _slotSession.TotalBet;
		   
		    // Only groups of Type "SymbolPrice" count. A missing response or group list yields
		    // null through the ?. chain, and the method returns without touching existing values.
		    List<SpecialSymbolGroup> prices = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            
            if (prices == null || prices.Count == 0)
			    return;

			foreach (var price in prices)
			{
			    // Each group contributes its first position, and a null entry becomes position 0.
			    // An existing entry is removed first because Dictionary.Add throws on a duplicate
			    // key.
			    var position = price.Positions.First().GetValueOrDefault();

				if (_valueDescriptions.ContainsKey (position)) {
					_valueDescriptions.Remove (position);
				}

				int reel = (int)(position % _reelsEngine.ReelConfig.ReelCount);
				int line = (int)(position / _reelsEngine.ReelConfig.ReelCount);

				// The jackpot win is stored unscaled here, whereas the SymbolPriceShow paths
				// multiply it by TotalBet. The label name is "win_" plus CollectCount, e.g.
				// "win_3".
				var iconDesc = new IconValueDescription (GetIconPath(), "win_txt", price.TotalJackPotWin.GetValueOrDefault(), position, "win_" + price.CollectCount.GetValueOrDefault());
				_valueDescriptions.Add (position, iconDesc);
			}
		}

	    protected override void ClearValues()
	    {
	        // During free spins, values survive Accelerate, so price labels carry over from one
	        // free spin to the next; in the base game each spin starts empty.
	        if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
	        {
                _valueDescriptions.Clear();
	        }
        }

		protected void CreateFakeValues ()
		{
		    double roundFactor = _slotSession.TotalBet;
		    // SymbolPriceShow groups take priority and are scaled by TotalBet: a total bet of 2
		    // and a jackpot win of 5 give a label of 10. They go into the real-value dictionary,
		    // not the filler one.
		    IEnumerable<SpecialSymbolGroup> showPrises = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
		    if (showPrises != null && showPrises.Count() > 0)
		    {
		        foreach (var price in showPrises)
		        {
		            var position = price.Positions.First().GetValueOrDefault();

		            if (_valueDescriptions.ContainsKey(position))
		            {
		                _valueDescriptions.Remove(position);
		            }

		            int reel = (int) (position%_reelsEngine.ReelConfig.ReelCount);
		            int line = (int) (position/_reelsEngine.ReelConfig.ReelCount);

                    var iconDesc = new IconValueDescription(GetIconPath(), "win_txt", price.TotalJackPotWin.GetValueOrDefault() * roundFactor, position, "win_" + price.CollectCount.GetValueOrDefault());
		            _valueDescriptions.Add(position, iconDesc);
		        }
		    }
		    else
		    {
		        // With no show groups, fills reels 0–4 across lines −3 to 4, which is 40 cells,
		        // including negative line indices that GetPosition maps to positions.
		        Random rnd = new Random();
                for (int line = -3; line < 5; line++)
		        {
		            for (int reel = 0; reel < 5; reel++)
		            {
		                // Random.Next excludes its upper bound, so the multiplier is 15–19: a
		                // total bet of 2 gives 30 to 38.
		                double value = _slotSession.TotalBet * rnd.Next(15, 20);
		                int tense = 0;

		                int position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);

		                if (_fakeValueDescriptions.ContainsKey(position))
		                {
		                    _fakeValueDescriptions.Remove(position);
		                }
		                // A cell that already holds a real value reuses that description, so
		                // filler and real labels match wherever both exist.
		                if (_valueDescriptions != null && _valueDescriptions.ContainsKey(position))
		                {
		                    _fakeValueDescriptions.Add(position, _valueDescriptions[position]);
		                }
		                else
		                {
		                    var iconDesc = new IconValueDescription(GetIconPath(), "win_txt", value, position,
		                        "win_" + tense);
		                    _fakeValueDescriptions.Add(position, iconDesc);
		                }
		            }
		        }
		    }
        }

		/// <summary>
		/// Writes SymbolPriceShow values, scaled by TotalBet, straight onto the first icon entity
		/// at each position instead of into the dictionary. Any earlier description is replaced,
		/// and a DirtyIconValue component is added alongside.
		/// </summary>
		private void AddValuesToIcons()
		{
            IEnumerable<SpecialSymbolGroup> prices = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
		    double roundFactor = _slotSession.TotalBet;
            foreach (var price in prices)
		    {
		        int position = price.Positions[0].GetValueOrDefault();
                Entity iconEntity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                if (iconEntity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    iconEntity.RemoveComponent("IconValueDescription");
                }

                int reel = (int)(position % _reelsEngine.ReelConfig.ReelCount);
                int line = (int)(position / _reelsEngine.ReelConfig.ReelCount);

                iconEntity.AddComponent("IconValueDescription", new IconValueDescription(GetIconPath(), "win_txt", price.TotalJackPotWin.GetValueOrDefault() * roundFactor, position, "win_" + price.CollectCount));
                iconEntity.AddComponent("DirtyIconValue", true);
            }
		}

        /// <summary>
        /// Runs on Init.Entered. It applies SymbolPrice values unscaled, then SymbolPriceShow
        /// values scaled by TotalBet; the show pass runs second, so it replaces the price value
        /// where both name the same position.
        /// </summary>
        private void AddInitValuesToIcons()
        {
            var SymbolPrice = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPrice");
            foreach (var price in SymbolPrice)
            {
                double roundFactor = _slotSession.TotalBet;
                int position = price.Positions[0].GetValueOrDefault();
                Entity iconEntity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                if (iconEntity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    iconEntity.RemoveComponent("IconValueDescription");
                }

                int reel = (int)(position % _reelsEngine.ReelConfig.ReelCount);
                int line = (int)(position / _reelsEngine.ReelConfig.ReelCount);

                iconEntity.AddComponent("IconValueDescription", new IconValueDescription(GetIconPath(), "win_txt", price.TotalJackPotWin.GetValueOrDefault(), position, "win_" + price.CollectCount));
                iconEntity.AddComponent("DirtyIconValue", true);
            }

            var showPrises = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
            foreach (var price in showPrises)
            {
                double roundFactor = _slotSession.TotalBet;
                int position = price.Positions[0].GetValueOrDefault();
                Entity iconEntity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                if (iconEntity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    iconEntity.RemoveComponent("IconValueDescription");
                }

                int reel = (int)(position % _reelsEngine.ReelConfig.ReelCount);
                int line = (int)(position / _reelsEngine.ReelConfig.ReelCount);

                iconEntity.AddComponent("IconValueDescription", new IconValueDescription(GetIconPath(), "win_txt", price.TotalJackPotWin.GetValueOrDefault() * roundFactor, position, "win_" + price.CollectCount));
                iconEntity.AddComponent("DirtyIconValue", true);
            }
        }
        protected void ClearFakeValues()
		{
			_fakeValueDescriptions.Clear ();
		}

		/// <summary>
		/// Returns the stored filler for the cell, or creates one by the same 15–19 times TotalBet
		/// rule with name "win_0" and stores it. Repeated calls for a cell therefore return the
		/// same description until ClearFakeValues runs.
		/// </summary>
		public IconValueDescription GetFakeValueDescription (int reel, int line)
		{
			var position = _reelsEngine.IconAnimationHelper.GetPosition (reel, line);
			IconValueDescription value;
			_fakeValueDescriptions.TryGetValue (position, out value);

			if (value == null) {
				Random rnd = new Random();
				double fakeValue = _slotSession.TotalBet * rnd.Next(15,20);
				int tense = 0;

				var iconDesc = new IconValueDescription (GetIconPath(), "win_txt", fakeValue, position, "win_" + tense);

				if (_fakeValueDescriptions.ContainsKey (position)) {
					_fakeValueDescriptions.Remove (position);
				}

				_fakeValueDescriptions.Add (position, iconDesc);

				value = iconDesc;
			}

			return value;
		}
	}
}
