/*
 * Chooses which reel strips the icon enumerator spins with, based on the current response's
 * "BonusGroup" special symbol group, and drives a smoke overlay for the Bonus3 and Bonus4
 * subtypes. ReplaceReels sets a named fake config for the subtype. Entering Stop restores the
 * static or free-spin strips, so a replacement lasts only until the spin stops. GetSmokeDuration
 * reports the smoke's length for fast or regular spinning, and IsReelsReplaced tells whether the
 * subtype is one that ReplaceReels maps away from "staticConfig".
 */
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Actions;
using Pulse.Events;
using Solrivex.Common.Util;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
	public class Game145ReelReplaceComponent
	{
        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected SlotSession _slotSession;
        protected readonly IGameConfigProvider _gameConfigProvider;
        protected readonly IIconEnumerator _iconEnumerator;

        private readonly Node _gameNode;
        private readonly Node _smoky;

        private FastSpinsController _fastSpinsController;

        /// <summary>
        /// Resolved from the container on first use and cached afterwards.
        /// </summary>
        private FastSpinsController FastSpinsController
        {
            get
            {
                if (_fastSpinsController == null)
                {
                    _fastSpinsController = _container.GetService<FastSpinsController>();
                }

                return _fastSpinsController;
            }
        }

		public Game145ReelReplaceComponent(ServiceContainer container, IHierarchicContentManager cm)
		{
			_container = container;

			_gameNode = container.GetService<ISlotGame>().GameNode;

			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_slotSession = container.GetService<SlotSession>();
			_gameConfigProvider = container.GetService<IGameConfigProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            _smoky = cm.Load<Node>("smoky.scene");
            // The game scene must contain a node with id "smoky_holder".
            _gameNode.FindById("smoky_holder").AddChild(_smoky);

            // Undoes any ReplaceReels swap by putting back the normal strips for the mode of the
            // response that just stopped.
            _gameStateMachine.Stop.Entered += () => {
                var reels = _gameConfigProvider.GameConfig.StaticConfig.SpinedReels;

                if (_gameStateMachine.CurrentResponse.IsFreeSpins) {
                    // Free-spin strips are turned into an array of arrays, one per reel, before
                    // being handed to the enumerator.
                    reels = _gameConfigProvider.GameConfig.FreeSpinConfig.SpinedReels.Select(r => r.ToArray()).ToArray();
                }

                _iconEnumerator.SetSpinedReels(reels);
            };
		}

        /// <summary>
        /// Does nothing unless some BonusGroup has subtype Bonus3 or Bonus4. When it does apply,
        /// true plays "anim" and false returns the smoke to "default".
        /// </summary>
        public void SwitchSmokeAnimation(bool show) {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup" && (g.SubType == "Bonus3" || g.SubType == "Bonus4"))) {
                return;
            }

            if (show) {
                _smoky.StateMachine.SwitchToState("anim");
            } else {
                _smoky.StateMachine.SwitchToState("default");
            }
        }

        /// <summary>
        /// The "fast_spin" and "regular_spin" states must both exist with interval enter actions,
        /// because their Duration is read directly.
        /// </summary>
        public int GetSmokeDuration() {
            if (FastSpinsController.IsFastSpinsEnable) {
                return (_smoky.StateMachine.FindStateById("fast_spin").EnterAction as AbstractIntervalAction).Duration;
            }
            return (_smoky.StateMachine.FindStateById("regular_spin").EnterAction as AbstractIntervalAction).Duration;
        }

        public void ReplaceReels() {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup")) {
                return;
            }

            // Only the first BonusGroup counts when the response has several.
            var subType = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "BonusGroup").SubType;
            var reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");

            // Bonus3 maps to "staticConfig_reels7". Bonus4 maps to "staticConfig_reels9" on a free
            // spin past the starting one and to "staticConfig_reels8" otherwise. Every other
            // subtype keeps "staticConfig".
            switch (subType) {
                case "Bonus3":
                    reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_reels7");
                    break;
                case "Bonus4":
                    if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") {
                        reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_reels9");
                    } else {
                        reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_reels8");
                    }
                    break;
                default:
                    reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                    break;
            }


            _iconEnumerator.SetSpinedReels(reels);
        }

        /// <summary>
        /// Uses the same first-BonusGroup lookup as ReplaceReels, so it returns true exactly for
        /// the subtypes that receive special strips there.
        /// </summary>
        public bool IsReelsReplaced() {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup")) {
                return false;
            }

            var subType = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "BonusGroup").SubType;

            return 
                subType == "Bonus3" ||
                subType == "Bonus4";
        }
	}
}
