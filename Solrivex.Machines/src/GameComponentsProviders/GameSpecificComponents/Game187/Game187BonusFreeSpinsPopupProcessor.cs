/*
 * Gives the Game187 bonus free-spins popup its three hook points with no extra steps. Each
 * override hands back a task that has already completed, so the base processor moves straight past
 * the before-win, before-close and after-close stages. The constructor resolves the game node from
 * the container when the processor is built.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    public class Game187BonusFreeSpinsPopupProcessor : BonusFreeSpinsPopupProcessor
    {
        private readonly Node _gameNode;
        private Random _rnd = new Random();

        public Game187BonusFreeSpinsPopupProcessor(ServiceContainer container) : base(container)
        {
            // ISlotGame must already be registered in the container when this processor is
            // constructed.
            _gameNode = container.GetService<ISlotGame>().GameNode;
        }

        /// <summary>
        /// Task.FromResult(true) is already complete. Any caller awaiting it continues at once,
        /// before the win is shown.
        /// </summary>
        public override Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Adds nothing before the bonus scene closes. The returned task is already complete.
        /// </summary>
        public override Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Adds nothing after the bonus scene has closed. Control goes straight back to the caller.
        /// </summary>
        public override Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }
    }
}
