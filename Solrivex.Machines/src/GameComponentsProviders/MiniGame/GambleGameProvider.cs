/*
 * Runs the gamble minigame on top of the scatter provider. It uses a fixed "gamble.json" config
 * and the "slot" content manager, and keeps the slot visible by default. When the bonus is shown,
 * it resumes balance updates outside free spins and moves the logo and HUD under the gamble. On
 * finishing, it takes the total win from the finished args and clears win lines and positions. It
 * then turns reel fading off, copies free-spin data, resumes balance updates outside free spins,
 * clears ScatterInfo and resumes the state machine.
 */
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    internal class GambleGameProvider : ScatterGameProvider
    {
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IBalanceUpdater _balanceUpdater;

        public GambleGameProvider(ServiceContainer container, bool hideSlot = false, bool hideHud = true,
            List<string> gameTypes = null, List<string> externalScenesIds = null)
            : base(container, gameTypes, externalScenesIds, scatterContentManagerId: "slot", hideSlot: hideSlot, hideHud: hideHud)
        {
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            _balanceUpdater = Container.GetService<IBalanceUpdater>();
        }

        public override string GetConfigTemplate(string miniGameId = "")
        {
            return "gamble.json";
        }

        protected override void OnBonusStarted()
        {
            // Example: a base-game spin whose previous response was a free spin with event
            // "finished" resumes balance updates, while one following an ongoing free spin does
            // not.
            if (!StateMachine.CurrentResponse.IsFreeSpins && (
                StateMachine.PreviousResponse?.IsFreeSpins != true || StateMachine.PreviousResponse.FreeSpinsInfo.Event == "finished"))
            {
                _balanceUpdater.ResumeUpdate(true);
            }

            var dynamicDrawOrderProvider = Container.GetService<DynamicDrawOrdersProvider>();
            if (dynamicDrawOrderProvider != null)
            {
                dynamicDrawOrderProvider.ShowLogoUnderGamble();
                dynamicDrawOrderProvider.ShowHudUnderGamble();
            }
        }

        /// <summary>
        /// Replaces the scatter finishing logic entirely, so no free-spin info is built from the
        /// player's selection here.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            // The total win comes from the game's finished args, not from the bonus result.
            StateMachine.CurrentResponse.TotalWin = BonusGame.FinishedArgs.TotalWin;

            if (StateMachine.CurrentResponse.WinLines != null)
            {
                StateMachine.CurrentResponse.WinLines.Clear();
            }

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions.Clear();
            }

            _fadeReelsProvider.EnableFade(false);

            // Copied before the IsFreeSpins check below, so a bonus response that starts free
            // spins can stop the balance resume.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;

            if (!StateMachine.CurrentResponse.IsFreeSpins)
            {
                _balanceUpdater.ResumeUpdate(true);
            }

            // Cleared before Resume, so BonusResponse reads null afterwards.
            StateMachine.CurrentResponse.ScatterInfo = null;

            StateMachine.Resume();
        }

        protected override async Task OnBonusFinished()
        {
        }

        protected override async Task OnBonusUpdated()
        {
        }
    }
}
