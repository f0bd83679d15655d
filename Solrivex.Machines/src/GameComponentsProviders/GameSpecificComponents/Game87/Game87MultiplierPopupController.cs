/*
 * Shows a multiplier popup at the end of a spin. The constructor adds a step to the enter action
 * of the game state machine's Stop state. When that step runs, it checks the current response for
 * a special symbol group whose type matches MultiplierMarker. If one is found, the view's display
 * and its multiplier animation run in parallel. The view's Showed and Closing events restart or
 * stop the optional named sound from the regular-spins sound model.
 */
using Pulse.Actions.Interval;
using ReelEngine.Actions;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    using Pulse;
    using Pulse.Actions;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using ReelEngine;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Game87MultiplierPopupController : BaseSlotPopupController<Game87MultiplierPopupView>
    {
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly int? _winPositionsSymbolId;
        protected readonly string _soundName;
        /// <summary>
        /// Holds the group type that BuildPopupAction looks for; it is a plain field, so it can be
        /// changed after construction.
        /// </summary>
        protected internal string MultiplierMarker = "CollectedSymbolsReachLimit";

        public Game87MultiplierPopupController(Game87MultiplierPopupView view, ServiceContainer container, bool stopBackgroundSound, string soundName)
            : base(view, container, stopBackgroundSound)
        {
            this._soundName = soundName;
            this._reelsSoundModel = container.GetService<global::ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;

            var gameStateMachine = container.GetService<global::ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

            // The existing enter action is kept and runs first. A null one becomes an empty
            // action, so the popup step always comes after anything already set on Stop.
            var popupAction = gameStateMachine.Stop.EnterAction;

            gameStateMachine.Stop.EnterAction = new SequenceAction(
                popupAction ?? new EmptyIntervalAction(),
                new LazyAction(() => this.BuildOnStopPopupAction(gameStateMachine.CurrentResponse))
            );

            this.View.Showed += () => this.OnPopupShowed(gameStateMachine.CurrentResponse);
            this.View.Closing += () => this.OnPopupClosing(gameStateMachine.CurrentResponse);
        }

        protected virtual void OnPopupShowed(global::ReelEngine.NetAPI.ISpinResponse response)
        {
            if (!string.IsNullOrEmpty(this._soundName))
            {
                // Stop before Play makes the sound start over from the beginning when the popup
                // appears again.
                var sound = this._reelsSoundModel.GetSoundInstance(this._soundName);
                sound.Stop();
                sound.Play();
            }
        }

        protected virtual void OnPopupClosing(global::ReelEngine.NetAPI.ISpinResponse response)
        {
            this.View.ClosePopup();

            if (!string.IsNullOrEmpty(this._soundName))
            {
                var sound = this._reelsSoundModel.GetSoundInstance(this._soundName);
                sound.Stop();
            }
        }

        protected virtual AbstractAction BuildOnStopPopupAction(global::ReelEngine.NetAPI.ISpinResponse response)
        {
            // A response whose AdditionalData is an InternalCollapsingSpecGroup shows no popup at
            // this Stop.
            return response.AdditionalData is global::ReelEngine.NetAPI.InternalCollapsingSpecGroup
                ? new EmptyIntervalAction()
                : this.BuildPopupAction(response);
        }

        protected virtual AbstractAction BuildPopupAction(global::ReelEngine.NetAPI.ISpinResponse response)
        {
            // If SpecialSymbolGroups is null, the null-conditional gives winSpec as null and the
            // method returns an empty action.
            var winSpec = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == this.MultiplierMarker);

            if (winSpec != null)
            {
                var animations = new List<AbstractAction>() {
                    new LazyAction(() => new AwaitableAction(this.View.Display()))
                };

                // The matched group only decides whether the popup shows. The value handed to the
                // view is the literal 2, and no data from winSpec is read.
                animations.Add(this.View.GetAnimationAction(2));

                return new ParallelAction(animations);
            }

            return new EmptyIntervalAction();
        }
    }
}
