/*
 * Ties the progressive holder node to free-spin transitions by sending events to its state
 * machine. Leaving Scatter sends "default", and entering EndFreeSpinsPopup sends "hide". Entering
 * FreeSpinsRecovery sends "default" only when the recovered response has nothing collected. The
 * other constructor arguments go to the base provider unchanged, with true added as the final
 * argument.
 */
using Pulse;
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponents;
using System.Linq.Expressions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Entities;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using ReelEngine;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Network.Api.Slots.Dto;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    public class Game87ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game87ProgressiveBonusActionsProvider(
            ServiceContainer container,
            string movingSceneName,
            string progressiveSceneName,
            int stepsCount,
            string progressiveHolderId,
            string destinationHolderName,
            int moveAnimDuration = 2000,
            bool progressiveLogo = false,
            Node hiddenNode = null) :
            base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, true)
        {
            // The handler named for the start of free spins runs when Scatter is exited.
            this._gameStateMachine.Scatter.Exited += () => this.OnBeginFreeSpinsEntered();
            this._gameStateMachine.FreeSpinsRecovery.Entered += () => this.OnFreeSpinsRecoveryEntered();
            this._gameStateMachine.EndFreeSpinsPopup.Entered += () => this.OnEndFreeSpinsEntered();
        }

        private void OnEndFreeSpinsEntered()
        {
            this._progressiveScene.FindById(this._progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void OnBeginFreeSpinsEntered()
        {
            this._progressiveScene.FindById(this._progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void OnFreeSpinsRecoveryEntered()
        {
            // A missing response or a missing group list gives a null group, and that is treated
            // the same as a group with nothing collected.
            var symbolGroup = this._gameStateMachine.CurrentResponse != null && this._gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                ? this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(s => s.Type == "CollectedSymbols")
                : null;

            // A "CollectedSymbols" group with CollectCount 0, or no such group at all, resets the
            // holder to "default". With CollectCount 3 no event is sent, and the holder keeps
            // whatever state it already has.
            if (symbolGroup == null || symbolGroup.CollectCount == 0)
            {
                this._progressiveScene.FindById(this._progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
