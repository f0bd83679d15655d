/*
 * Shows the free-spins popup when a bonus closes, if the bonus response carries free-spins info.
 * Of the four bonus hooks, only ProcessActionsBeforeBonusClose does any work; the others return an
 * already completed task. The constructor takes the free-spins mode provider and the popup
 * controller from the container. That controller comes from the registered
 * StartFreeSpinsPopupProvider, read as ExtendedStartFreeSpinsPopupProvider.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents
{
    public class BonusFreeSpinsPopupProcessor :
        ResponseDependentGameComponentProvider, IBonusExternalEventAsyncProcessor
    {
        protected readonly ExtendedStartFreeSpinsController _startFreeSpinsPopupView;
        private readonly ServiceContainer _container;
        private readonly IFreeSpinsModeProvider _freeSpinsModeProvider;

        public BonusFreeSpinsPopupProcessor(ServiceContainer container) : base(container)
        {
            _container = container;
            _freeSpinsModeProvider = container.GetService<IFreeSpinsModeProvider>();
            _startFreeSpinsPopupView = (container.GetService<StartFreeSpinsPopupProvider>() as ExtendedStartFreeSpinsPopupProvider).Controller;
        }

        public virtual Task ProcessActionsAfterBonusClose(
                     IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }
         
        public virtual Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public virtual Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            if (bonusResponse.FreeSpinsInfo != null)
            {
                var keyString = String.Empty;
                // The free-spins event picks the prefix of the popup key. "started" and
                // "groupSwitched" give "freespins_", "added" gives "freespins_add_", and any other
                // event gives an empty prefix.
                switch (bonusResponse.FreeSpinsInfo.Event)
                {
                    case "started":
                    case "groupSwitched":
                        keyString = "freespins_";
                        break;
                    case "added":
                        keyString = "freespins_add_";
                        break;
                    default:
                        keyString = String.Empty;
                        break;
                }
                // An unrecognised event stops here with a completed false task, so neither the
                // mode nor the popup changes.
                if (String.IsNullOrWhiteSpace(keyString)) return Task.FromResult(false);
                // The mode is set from the free-spins name before the popup starts, so the popup
                // shows in the new mode; without a mode provider this step is skipped.
                _freeSpinsModeProvider?.SetMode(bonusResponse.FreeSpinsInfo.Name);
                // A null FreeSpinsAdded is passed as 0. For example, Event "added" with Name
                // "gold" shows the key "freespins_add_gold".
                var popupAnimationTask = _startFreeSpinsPopupView.ShowPopupAsync(
                    bonusResponse.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault(),
                    keyString + bonusResponse.FreeSpinsInfo.Name);
                // WhenAll over the single popup task finishes when the popup animation does, so a
                // caller awaiting this hook holds the bonus close until then.
                return Task.WhenAll(popupAnimationTask);
            }
            else
                return Task.FromResult(true);
        }


        public virtual Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }
    }
}
