/*
 * Reacts to game state changes around the gift-spin groups baseGiftSpin and freeGiftSpin. It moves
 * the footer's total-bet label between respin, total bet, max bet and free-spins modes. It records
 * the auto-spin setting when an ordinary spin stops and puts it back when a baseGiftSpin group
 * finishes, together with the bet value text that was blanked on entering free spins. Footer nodes
 * are looked up by id on each call, so the footer must contain totalbet_txt and ValueBetText.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Events;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    internal class Game81StateMachineListener : StateMachineListener
    {
        private readonly SolrivexGameResourcesProvider _slotResourcesProvider;
        private readonly ISpinParams _spinParams;
        private readonly SlotSession _slotSession;
        private readonly IHudCoordinator _hudCoordinator;
        /// <summary>
        /// The auto-spin setting captured when the last spin outside a gift-spin group stopped; it
        /// is written back to the spin params when a baseGiftSpin group finishes.
        /// </summary>
        private bool _isAutoSpins;
        public Game81StateMachineListener(ServiceContainer container) 
            : base(container)
        {
            _slotResourcesProvider = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            _spinParams = container.GetService<ISpinParams>();
            _slotSession = container.GetService<SlotSession>();
            _hudCoordinator = container.GetService<IHudCoordinator>();
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // FreeSpinsInfo and its current group are read without checks here, so they must be
            // present on entering this state; only gift-spin groups switch the label to respin.
            if (current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin")
            {
                _slotResourcesProvider.Footer.FindById("totalbet_txt").StateMachine.SendEvent(new ParamEvent<string>("respin"));
            }
        }
        public override void OnFreeSpinEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin")
            {
                _slotResourcesProvider.Footer.FindById("totalbet_txt").StateMachine.SendEvent(new ParamEvent<string>("respin"));
                // The bet value is blanked while gift spins run; OnAnimationExited writes it back
                // when a baseGiftSpin group finishes.
                _slotResourcesProvider.Footer.FindById<BitmapTextNode>("ValueBetText").Text = string.Empty;
                _hudCoordinator.Disable();
            }
        }
        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin")
            {
                _slotResourcesProvider.Footer.FindById("totalbet_txt").StateMachine.SendEvent(new ParamEvent<string>("respin"));
            }
        }
        public override void OnStoppingExited(ISpinResponse current, ISpinResponse previous)
        {
            // The flag is sampled only outside gift spins, so the value from before the respins
            // began survives until it is restored.
            if (current.FreeSpinsInfo == null
                || (current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "baseGiftSpin" && current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "freeGiftSpin")
                )
            {
               _isAutoSpins = (_spinParams.AutoSpin);
            }
        }
        public override void OnInitEntered(ISpinResponse current, ISpinResponse previous)
        {
            
        }
        protected override void OnAnimationExited(ISpinResponse current, ISpinResponse previous)
        {
            if (current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event == "finished" && current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin")
            {
                // Example: auto-spin was on before a baseGiftSpin group, so the flag was recorded
                // as true, and finishing the group sets AutoSpin back to true.
                _spinParams.AutoSpin = _isAutoSpins;
                // The bet text is the session's total bet with two decimals, and the label goes to
                // max_bet or total_bet depending on IsMaxBet.
                _slotResourcesProvider.Footer.FindById<BitmapTextNode>("ValueBetText").Text = NumberFormatter.Format(_slotSession.TotalBet, 2);
                _slotResourcesProvider.Footer.FindById("totalbet_txt").StateMachine.SendEvent(new ParamEvent<string>(_slotSession.IsMaxBet ? "max_bet" : "total_bet"));               
            }
            else if (current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event == "groupSwitched")
            {
                // On a group switch the label is sent total_bet and then free_spins, in that
                // order.
                _slotResourcesProvider.Footer.FindById("totalbet_txt").StateMachine.SendEvent(new ParamEvent<string>("total_bet"));
                _slotResourcesProvider.Footer.FindById("totalbet_txt").StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            }
        }
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {

        }
    }
}
