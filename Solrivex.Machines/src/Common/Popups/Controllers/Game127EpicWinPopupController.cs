using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Epic win popup controller implementation
    /// </summary>
    public class Game127EpicWinPopupController : EpicWinPopupController
    {
	    private ReelsEngine _reelEngine;

        protected string BigWinName
        {
            get
            {
               // Normalizes the server name, so "Epic Win" becomes "epicwin".
               return _gameStateMachine.CurrentResponse.BigWinName.Replace(" ", string.Empty).ToLower();
            }
        }

	    /// <summary>
		/// Ctor
		/// </summary>
		/// <param name="view">Popup view</param>
		/// <param name="container">Root container</param>
		/// <param name="configuration">Epic win view configuration</param>
        /// <param name="rateUsHandler">rating popup handler</param>
		/// <param name="stopBackgroundSound">Stop background sound on popup opened if true</param>
		/// <param name="startAfterShortWinLines">If true - start winLines animations before popup enter anim</param>
		public Game127EpicWinPopupController(EpicWinPopupView view, ServiceContainer container, EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound,
		    bool startAfterShortWinLines = false)
            : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines)
        {
	        _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
		}

        /// <summary>
        /// Init state machine state subscribtions
        /// </summary>
        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
		    var oldEndAction1 = _gameStateMachine.ShortWinLines.EnterAction;
		    // An empty 30-unit interval replaces a missing enter action. The lambda reads
		    // CurrentResponse only when the sequence reaches it, so the popup uses the spin being
		    // shown, not the response present at subscription time.
		    _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(oldEndAction1 ?? new EmptyIntervalAction(30), new LazyAction(() => BuildPopupActionWithParams(_gameStateMachine.CurrentResponse, false)));

            var oldEndAction2 = _gameStateMachine.Animation.EnterAction;
		    _gameStateMachine.Animation.EnterAction = new SequenceAction(oldEndAction2 ?? new EmptyIntervalAction(30), new LazyAction(() => BuildPopupActionWithParams(_gameStateMachine.CurrentResponse, true)));
        }

        private bool IsCanSkipShortWinLines()
        {
            // The result is true when there are no special groups, none of type "SymbolPrice", or
            // none that qualify in GetSpecGroupsOnSweetZone.
            var sweetZoneSpecialGrups = GetSpecGroupsOnSweetZone(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(arg => arg.Type == "SymbolPrice")?.ToList());

            if (sweetZoneSpecialGrups == null || !sweetZoneSpecialGrups.Any()) return true;

            return false;
        }

        private List<SpecialSymbolGroup> GetSpecGroupsOnSweetZone(List<SpecialSymbolGroup> specs)
        {
            List<SpecialSymbolGroup> sweetZoneSpecialGrups = new List<SpecialSymbolGroup>();
            if (specs == null || !specs.Any()) return sweetZoneSpecialGrups;

            foreach (var spec in specs)
            {
                if (spec.Positions == null) continue;
                // Only the first position decides the line. A null first position counts as
                // position 0.
                var line = _reelEngine.GetLineByPosition(spec.Positions.FirstOrDefault().GetValueOrDefault());
                if (line != 1 && !(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")) continue;

                sweetZoneSpecialGrups.Add(spec);
            }

            return sweetZoneSpecialGrups;
        }

        protected AbstractAction BuildPopupActionWithParams(ISpinResponse response, bool isFromAnimation)
        {
            // The short win lines state shows no popup when there are no prize symbols on the
            // main line.
            if (!isFromAnimation && IsCanSkipShortWinLines())
            {
                return new EmptyIntervalAction(0);
            }

            // This test is the reverse of the one above, so the popup action is built in the
            // animation state only when it was skipped in short win lines, and the other way
            // round.
            if (isFromAnimation && !IsCanSkipShortWinLines())
            {
                return new EmptyIntervalAction(0);
            }

            return BuildPopupAction(response);
        }

    }
}
