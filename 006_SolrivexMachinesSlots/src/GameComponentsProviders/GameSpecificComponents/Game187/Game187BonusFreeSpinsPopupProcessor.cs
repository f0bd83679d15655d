using Solrivex.Features.FreeSpinsPopupToSpinsConverter;
using Solrivex.Features.GamblePopup;
using Solrivex.Machines.Common.Grid.Slots.GameComponentsProviders.FreeSpinsGambeler;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.BonusGamble.Views;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.MultiGamble;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Content;
using Pulse.Scene;
using Pulse.TimeLine;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.Actions.Int;
using ReelEngine.Actions.Int.Custom;
using ReelEngine.Actions.Mocks;
using ReelEngine.Controllers.View;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Gables;
using ReelEngine.NetAPI;
using ReelEngine.Properties;
using ReelEngine.View.Basic;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.GameComponent;
using Pulse.Services;
using ReelEngine.Listeners;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    public class Game187BonusFreeSpinsPopupProcessor : BonusFreeSpinsPopupProcessor
    {
        private readonly Node _gameNode;
        private Random _rnd = new Random();

        public Game187BonusFreeSpinsPopupProcessor(ServiceContainer container) : base(container)
        {
            _gameNode = container.GetService<ISlotGame>().GameNode;
        }

        public override Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public override Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public override Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }
    }
}
