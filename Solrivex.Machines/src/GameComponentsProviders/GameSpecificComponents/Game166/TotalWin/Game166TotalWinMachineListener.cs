using System;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using System.Linq;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.TotalWin
{
	/// <summary>
	/// Maps state-machine transitions to footer total-win updates for Game166. Each override checks
	/// the free-spins Event string ("started", "groupSwitched", "finished") and any respin,
	/// multi-spin or collapsing data in AdditionalData. It then calls ShowTotalWin, AddTotalWin,
	/// AddCurrentWin, HideView or ResetWinState on the controller. When the feature-win holder
	/// reports a win, that amount is subtracted from the response totals through the helper methods
	/// or inline.
	/// </summary>
	internal class Game166TotalWinMachineListener : TotalWinMachineListener
	{
	    protected IFeatureWinHolder _featureWinHolder;

	    public Game166TotalWinMachineListener(ServiceContainer container,ITotalWinController totalWinController)
            :base(container, totalWinController)
        {
            // Resolved once from the container and shared by every handler.
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
        }
	    
        /// <summary>
        /// With TotalWin 50 and a feature win of 20, the result is 30. With no feature win, it is
        /// 50.
        /// </summary>
        private double CurrentAvailableWin(ISpinResponse response)
	    {
	        if (_featureWinHolder.HasFeatureWin)
	            return response.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
	        return response.TotalWin;
	    }

        private double GetCurrentAvaliableFSTotalWin(ISpinResponse response)
	    {
	        // Outside free spins, the result is 0. Otherwise it is the free-spins total from
	        // GetFsTotalWin, minus any feature win.
	        if (!response.IsFreeSpins)
	            return 0;
            
	        if (_featureWinHolder.HasFeatureWin)
	            return GetFsTotalWin(response) - _featureWinHolder.GetCurrentFeatureWin();

	        return GetFsTotalWin(response);
	    }
	    private double GetFsTotalWin(ISpinResponse response)
	    {
	        // On "groupSwitched", the value is the Win of the first group whose Name differs from
	        // FreeSpinsInfo.Name. In the "free" group it is FreeSpinsInfo.TotalWin, and otherwise
	        // the current group's Win. A null amount becomes 0 in each case.
	        if (response.FreeSpinsInfo.Event == "groupSwitched")
	            return response.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name != response.FreeSpinsInfo.Name).Win ?? 0;

	        if (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free"&& response.FreeSpinsInfo.Event != "groupSwitched")
                return response.FreeSpinsInfo.TotalWin ?? 0;

            return response.FreeSpinsInfo.CurrentFreeSpinsGroup.Win ?? 0;
        }

        /// <summary>
        /// Handles respin data, then multi-spin data, then either collapsing data or the plain
        /// path. The respin and multi-spin checks read StateMachine.CurrentResponse, while the
        /// collapsing check reads current.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
		{
            var respinSpec = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinSpec != null)
            {
                if (!respinSpec.RespinStarted)
                {
                    if (!respinSpec.RespinStarted)
                    {
                        // In the base game, or on the first free spin, the footer shows FirstWin
                        // minus the feature win.
                        if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                        {
                            _totalWinController.ShowTotalWin(respinSpec.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                        else
                        {
                            // The amount subtracted is the sum of the rounds not yet played. With
                            // a free-spins total of 100, round wins [10, 20, 30], RespinCounter 1
                            // and a feature win of 5, the result is 100 - 50 - 5 = 45.
                            var respinWin = GetFsTotalWin(current)
                                - respinSpec.Groups.Skip(respinSpec.RespinCounter).Sum(round => round.RoundWin)
                                - _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.AddTotalWin(respinWin, respinSpec.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                    }
                    else
                    {
                        if (respinSpec.RespinCounter < respinSpec.Groups.Count)
                        {
                            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                            {
                                _totalWinController.ShowTotalWin(
                                    respinSpec.CurrentRound.RoundWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                            }
                        }
                    }
                }
            }
            var multiSpinGroup = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            if (multiSpinGroup != null
                && multiSpinGroup.Groups != null)
            {
                // Before the spins start, this follows the respin pattern, but sums each round's
                // TotalWin and calls AddCurrentWin.
                if (!multiSpinGroup.SpinsStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(multiSpinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    else
                    {
                        var multispinWin = GetFsTotalWin(current)
                                       - multiSpinGroup.Groups.Skip(multiSpinGroup.SpinCounter).Sum(round => round.TotalWin)
                                       - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(multispinWin, multiSpinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else
                {
                    // After the spins start, only the last spin updates the footer. With 4 groups,
                    // that is when SpinCounter is 3.
                    if (multiSpinGroup.SpinCounter == multiSpinGroup.Groups.Count - 1)
                    {
                        if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                        {
                            // With TotalWin 80, no feature win and FirstWin 30, this passes 80 and
                            // 50.
                            _totalWinController.AddTotalWin(
                                current.TotalWin - _featureWinHolder.GetCurrentFeatureWin(),
                                current.TotalWin - _featureWinHolder.GetCurrentFeatureWin() - multiSpinGroup.FirstWin, 600);
                        }
                        else
                        {
                            var multispinWin = GetFsTotalWin(current) - _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.AddCurrentWin(multispinWin,
                                current.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                    }
                }
            }
            // Collapsing data takes priority over the plain path. Once CollapsingCounter equals
            // the group count, the full available win is shown; before that, the current round's
            // RoundWin is shown. Neither case updates the footer during running free spins.
            if (current.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                if (collapsingSpecGroup.CollapsingCounter == collapsingSpecGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
	                    _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(collapsingSpecGroup.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else if (respinSpec == null || 
                     (respinSpec.RespinStarted && 
                      respinSpec.RespinCounter == respinSpec.Groups.Count && _respinShowWinProvider == null))
            {
                if ((multiSpinGroup == null || multiSpinGroup.Groups == null) 
                    || (multiSpinGroup.SpinsStarted 
                        && multiSpinGroup.SpinCounter == multiSpinGroup.Groups.Count
                        &&_respinShowWinProvider == null))
                {
                    // During running free spins with a free-spins total of 120, TotalWin 20 and a
                    // feature win of 5, the call is AddCurrentWin(100, 15). Without a feature win,
                    // it is AddTotalWin(120, 20). Outside running free spins, the footer shows
                    // TotalWin less any feature win.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            double currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.AddCurrentWin(
                                GetFsTotalWin(current) - current.TotalWin,
                                current.TotalWin - currentFeatureWin, 600);
                        }
                        else
                        {
                            _totalWinController.AddTotalWin(GetFsTotalWin(current), current.TotalWin, 600);
                        }
                    }
                    else
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            double currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.ShowTotalWin(current.TotalWin - currentFeatureWin, 600);
                        }
                        else
                        {
                            _totalWinController.ShowTotalWin(current.TotalWin, 600);
                        }
                    }
                }
            }
        }

        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            // Pending controller actions are stopped before the view is hidden or reset.
            _totalWinController.StopActionsOnAccelerate();
            // Base-game spins that are not respins hide the view. Otherwise the win state is
            // reset, unless a multi-spin group with Groups has already started; in that case the
            // state is left unchanged.
            if (!current.IsRespin && (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                if (!(StateMachine.CurrentResponse.AdditionalData is InternalMultiSpinGroup multiSpinGroup)
                    || multiSpinGroup.Groups == null || !multiSpinGroup.SpinsStarted)
                {
                    _totalWinController.ResetWinState();
                }
            }
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Any multi-spin data with Groups skips this handler entirely.
            if (StateMachine.CurrentResponse.AdditionalData is InternalMultiSpinGroup multiSpinGroup
                && multiSpinGroup.Groups != null)
            {
                return;
            }
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                // A group switch shows 0. Other running free spins add the available free-spins
                // total together with the available spin win.
                if(current.FreeSpinsInfo.Event == "groupSwitched")
                    _totalWinController.ShowTotalWin(0, 600);
                else
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);

            }
            else
            {
                // The first free spin hides the view. The base game shows the available spin win.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
                {
                    _totalWinController.HideView();
                }
                else
                {
                    _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
                }
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Shows the available free-spins total, then stops pending controller actions.
            _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            // During running free spins, the available free-spins total and spin win are added.
            // Otherwise only the available spin win is shown.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            // Uses the same branching and amounts as OnBeginBonusEntered.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

	    public override void OnBonusRecoveryEntered(ISpinResponse current, ISpinResponse previous)
	    {
	        // Only running free spins update the footer here; in every other case the display is
	        // left unchanged.
	        if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
	        {
	            _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
	        }
	    }

	    public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
		{
            // Uses the same branching and amounts as OnBeginBonusEntered.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
		}

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            // Hides the view when free spins have just started and the previous response is
            // missing, not free spins, or "finished".
            if (StateMachine.CurrentResponse.IsFreeSpins &&
                StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (StateMachine.PreviousResponse == null || 
                 !StateMachine.PreviousResponse.IsFreeSpins || 
                 StateMachine.PreviousResponse.FreeSpinsInfo.Event == "finished"))
            {
                _totalWinController.StopActionsOnAccelerate();
                _totalWinController.HideView();
            }
            // A special symbol group of type "JackPotWin" supplies the jackpot amount; a null
            // TotalJackPotWin counts as 0.
            var jackpot = StateMachine.CurrentResponse.SpecialSymbolGroups
               .FirstOrDefault(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin");
            
            if (StateMachine.CurrentResponse.IsFreeSpins && 
                StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                jackpot != null)
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), jackpot.TotalJackPotWin.GetValueOrDefault(), 600);
            }
        }

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Only stops pending controller actions.
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Shows the raw TotalWin with no feature-win subtraction, and only outside free spins.
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        /// <summary>
        /// Left empty, so the base listener's handling for this state does not run.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
          
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // After a group switch, this adds FreeSpinsInfo.TotalWin together with the Win of the
            // first group whose name differs from the current one. Null amounts become 0.
            if (currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                _totalWinController.AddTotalWin(currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                    currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name != currentResponse.FreeSpinsInfo.Name).Win.GetValueOrDefault(),600);
            }
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A non-respin "finished" free spin hides the view. Other non-respin free spins reset
            // the win state, including "started", but not "groupSwitched". The base game is left
            // unchanged.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (!current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished" && current.FreeSpinsInfo.Event != "groupSwitched")
            {
                _totalWinController.ResetWinState();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The view is hidden before the win state is reset.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The check reads StateMachine.CurrentResponse, but the amount comes from current's
            // group Win, with null counting as 0. Pending actions are stopped after the show.
            if (StateMachine.CurrentResponse.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.CurrentFreeSpinsGroup.Win.GetValueOrDefault(), 600);
                _totalWinController.StopActionsOnAccelerate();
            }
        }
    }
}
