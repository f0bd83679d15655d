/*
 * Extends the total-bet view for layouts that have a mode panel, a bet-value switch and a
 * free-spin counter text. In free spins, in respins and on the return to normal play, it sets the
 * panel mode, shows the total bet and picks the switch state from the bet calculation type. For
 * the default type it then adds an extreme-bet or max-bet state. When any of those nodes is
 * missing, the free-spin methods and DisableFreeSpinsMode fall back to the TotalBetView behaviour,
 * while SetRespinsMode uses the nodes directly and so needs them present.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class NewTotalBetView : TotalBetView
    {
        protected readonly BitmapTextNode FSCountBitmapTextNode;
        protected readonly Node ValueBetSwitch;

        protected readonly Node PlayButton;
        protected readonly Node PanelModes;

        /// <summary>
        /// All four lookups may return nothing; each method below decides which missing nodes send
        /// it to the base view.
        /// </summary>
        public NewTotalBetView(Node parent, IOrientationConfiguration orientationConfiguration) : base(parent, orientationConfiguration)
        {
            FSCountBitmapTextNode = parent.FindById<BitmapTextNode>("FS_count");
            ValueBetSwitch = parent.FindById<Node>("ValueBetSwitch");
            PanelModes = parent.FindById<Node>("Modes");
            PlayButton = parent.FindById<Node>("PlayBtn");
        }

        public override void DisableFreeSpinsMode(long totalBet, bool isMaxBet, bool isXtremeBet)
        {
            // Without the switch, the counter or the panel, the base view handles the reset by
            // itself.
            if (ValueBetSwitch == null || FSCountBitmapTextNode == null || PanelModes == null)
            {
                base.DisableFreeSpinsMode(totalBet, isMaxBet, isXtremeBet);
                return;
            }
            // Panel and switch are reset before the base call so it runs against the default
            // layout; a layout may lack the play button.
            PlayButton?.StateMachine.SendEvent(new ParamEvent<string>("up"));
            PanelModes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet"));

            base.DisableFreeSpinsMode(totalBet, isMaxBet, isXtremeBet);
        }

        public override void SetRespinsMode(bool isMaxBet, bool extremeBet, long totalBet, BetCalculationType betCalculationType)
        {
            PanelModes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode"));
            SetTotalBet(totalBet);

            // The switch shows Average, FreeSpinsBet or TotalBet; any type other than AVERAGE or
            // FREESPINS, including DEFAULT, falls to TotalBet.
            switch (betCalculationType)
            {
                case BetCalculationType.AVERAGE:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"));
                    break;
                case BetCalculationType.FREESPINS:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"));
                    break;
                case BetCalculationType.DEFAULT:
                default:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"));
                    break;
            }

            // Runs after the switch event, so for DEFAULT an XtremeBet or MaxBet event is sent
            // after TotalBet.
            SetFsDefaultMode(betCalculationType, isMaxBet, extremeBet);
        }

        public override void SetTotalBetFreeSpinsState(bool isMaxBet, bool extremeBet, long totalBet, BetCalculationType betCalculationType, string freeSpinsName = "free_spins")
        {
            // The check covers ValueBetSwitch, the text node and PanelModes, which is used
            // right after.
            if (ValueBetSwitch?.StateMachine == null || FSCountBitmapTextNode == null || PanelModes == null)
            {
                base.SetTotalBetFreeSpinsState(isMaxBet, extremeBet, totalBet, betCalculationType, freeSpinsName);
                return;
            }
            PanelModes.StateMachine.SendEvent(new ParamEvent<string>("freespins"));
            
            // Hides the extra-bet panel and its info during free spins; ExtraBetInfo is only
            // touched when ExtraBetPanel is set.
            if (ExtraBetPanel != null)
            {
                ExtraBetPanel.SendEventIfNeeded("extraBetHide");
                ExtraBetInfo.SendEventIfNeeded("hide");
            }

            SetTotalBet(totalBet);
            
            switch (betCalculationType)
            {
                case BetCalculationType.AVERAGE:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"));
                    break;
                case BetCalculationType.FREESPINS:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"));
                    break;
                case BetCalculationType.DEFAULT:
                default:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"));
                    break;
            }

            SetFsDefaultMode(betCalculationType, isMaxBet, extremeBet);
            
            // The counter text is cleared in this state, whereas SetFreeSpinsMode fills it with
            // the spin counts.
            FSCountBitmapTextNode.Text = "";
            BetLabel.StateMachine.SendEvent(new ParamEvent<string>(freeSpinsName));
        }

        public override void SetFreeSpinsMode(long fsCount, long totalFsCount, bool isMaxBet, bool extremeBet, long totalBet,
            BetCalculationType betCalculationType, string freeSpinsName = "free_spins", bool isNeedAllFsCount = true)
        {
            if (ValueBetSwitch?.StateMachine == null || FSCountBitmapTextNode == null || PanelModes == null)
            {
                base.SetFreeSpinsMode(fsCount, totalFsCount, isMaxBet, extremeBet, totalBet, betCalculationType, freeSpinsName);
                return;
            }
            PanelModes.StateMachine.SendEvent(new ParamEvent<string>("freespins"));
            
            if (ExtraBetPanel != null)
            {
                ExtraBetPanel.SendEventIfNeeded("extraBetHide");
                ExtraBetInfo.SendEventIfNeeded("hide");
            }

            SetTotalBet(totalBet);

            switch (betCalculationType)
            {
                case BetCalculationType.AVERAGE:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"));
                    break;
                case BetCalculationType.FREESPINS:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"));
                    break;
                case BetCalculationType.DEFAULT:
                default:
                    ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"));
                    break;
            }
            
            SetFsDefaultMode(betCalculationType, isMaxBet, extremeBet);

            // With isNeedAllFsCount the text is remaining/total, with negatives clamped to 0:
            // fsCount 3 and total 10 give "3/10", and fsCount -1 gives "0/10". Otherwise only the
            // total is shown, as in "10".
            FSCountBitmapTextNode.Text = isNeedAllFsCount ? Math.Max(fsCount, 0) + "/" + totalFsCount : totalFsCount.ToString();
            // BetLabel goes to the state named by freeSpinsName, which is "free_spins" unless the
            // caller passes another name.
            BetLabel.StateMachine.SendEvent(new ParamEvent<string>(freeSpinsName));
        }
        
        /// <summary>
        /// Only the DEFAULT type adds a state, and extreme bet wins over max bet: both flags true
        /// send only XtremeBet, and neither flag sends nothing. AVERAGE, FREESPINS and any other
        /// value return without sending.
        /// </summary>
        protected void SetFsDefaultMode(BetCalculationType betCalculationType, bool isMaxBet, bool isExtremeBet)
        {
            switch (betCalculationType)
            {
                case BetCalculationType.AVERAGE:
                    return;
                case BetCalculationType.FREESPINS:
                    return;
                case BetCalculationType.DEFAULT:
                    if (isExtremeBet)
                    {
                        ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet"));
                        return;
                    }

                    if (isMaxBet)
                    {
                        ValueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet"));
                    }

                    return;
            }
        }
    }
}
