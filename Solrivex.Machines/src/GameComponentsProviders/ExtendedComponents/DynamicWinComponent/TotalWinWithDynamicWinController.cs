/*
 * Drives the footer total win for spins whose win may contain a feature win held by
 * IFeatureWinHolder. TotalWinWithDynamicWinController only replaces its state machine listener
 * with TotalWinWithDynamicWinMachineListener. That listener reacts to slot state transitions by
 * calling ShowTotalWin, AddTotalWin, AddCurrentWin, HideView, ResetWinState or
 * StopActionsOnAccelerate on the controller. In most cases it first subtracts the held feature win
 * from the amounts. The short win lines handler also inspects respin, multispin and collapsing
 * groups attached to responses as AdditionalData, and picks amounts from the counters on those
 * groups.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    public class TotalWinWithDynamicWinController : TotalWinController
    {
        public TotalWinWithDynamicWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) : 
            base(buttonView, container, waysCount, isMatch3Game, true, true)
        {/*nop*/}

        /// <summary>
        /// Swapping the listener is the only behaviour this controller adds over
        /// TotalWinController.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new TotalWinWithDynamicWinMachineListener(container, this);
        }
    }

    internal class TotalWinWithDynamicWinMachineListener : TotalWinMachineListener
    {
        protected IFeatureWinHolder _featureWinHolder;

        public TotalWinWithDynamicWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            // Resolved once, so IFeatureWinHolder must be registered before the listener is
            // created.
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
        }

        /// <summary>
        /// Returns the response total minus the held feature win. Example: a TotalWin of 150 with
        /// 40 held gives 110, and with nothing held gives 150. There is no floor at zero.
        /// </summary>
        protected double CurrentAvailableWin(ISpinResponse response)
        {
            if (!_featureWinHolder.HasFeatureWin)
                return response.TotalWin;
            return response.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
        }

        /// <summary>
        /// Returns 0 outside free spins. Otherwise it returns the free spin round total minus the
        /// held feature win, reading a missing total as 0. Example: an FS total of 500 with 40 held
        /// gives 460.
        /// </summary>
        protected double GetCurrentAvaliableFSTotalWin(ISpinResponse response)
        {
            if (!response.IsFreeSpins)
                return 0;
            if (!_featureWinHolder.HasFeatureWin)
                return response.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            return response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _featureWinHolder.GetCurrentFeatureWin();
        }

        /// <summary>
        /// Respin and multispin groups are read from StateMachine.CurrentResponse, while collapsing
        /// groups come from current. The final branch handles a plain spin. It runs only when there
        /// is no collapsing group, and the respin and multispin groups are either absent or
        /// finished with no _respinShowWinProvider set.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            //для циклического спина с фри спином логику остаетя брать не текуший спин ssr.can а самого предыдущего, так ка предыдущий ответ у цикл спин ответа заполняется данными из текущего во время прилета ответа
            //текущий был брался из ssr.can та как в нем содержится вся информацая о добавления даже при фри спине(который изначально недоступен) ,кроме того , внутри логики gamengine существует  проверка if(_gestureRecognizer.Halted) return;
            //и если эта логка не вызывалась внутри ешем при первом спине , то во время таймера эта логка может вызваться и полность перестроить слотгейм машину на текущий ответ.

            InternalRespinSpecGroup respinsCormir = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

            if (respinsCormir != null && respinsCormir.RespinStarted == false)
            {
                //то есть анимаций resp_s q/s н енайдено вообще.
                //этот случай является так же если это начальное вхождение.
                if (respinsCormir.RespinStarted == false)
                {
                    // Outside free spins, or on the spin that starts them, only the first win
                    // minus the feature win is shown.
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(respinsCormir.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    else
                    {
                        // Inside running free spins, the maximum is the FS total, minus the round
                        // wins from index RespinCounter onward, minus the feature win. Example: an
                        // FS total of 1000, remaining rounds of 100 and 50, and 30 held give 820,
                        // with FirstWin minus 30 as the current amount.
                        var currentFSTotalWin = current.FreeSpinsInfo.TotalWin.Value - respinsCormir.Groups.Skip(respinsCormir.RespinCounter).Sum(round => round.RoundWin) - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddTotalWin(currentFSTotalWin, respinsCormir.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else if (respinsCormir.RespinCounter < respinsCormir.Groups.Count)
                {
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinsCormir.CurrentRound.RoundWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    //last condition will be set by our RespinShowWinProvider.cs
                }
            }

            InternalMultiSpinGroup multispin = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            // Before the multispins start, the first win is shown. On the spin whose counter
            // equals the group count minus one, the whole response total is shown.
            if (multispin?.Groups != null)
            {
                if (multispin.SpinsStarted == false)
                {
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(multispin.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);// behaviors if multispins not yes started
                    else
                    {
                        //пересчет в случае если фри спины получены не после спинов, ЧТО ТЕОРЕТИЧЕСКИ НЕВОЗМОЖНО, но практически - даже основной спин они получикли в ред же после добавления фоновых. так что МОГУТ.
                        var currentFSTotalWin = current.FreeSpinsInfo.TotalWin.Value - multispin.Groups.Skip(multispin.SpinCounter).Sum(round => round.TotalWin) - _featureWinHolder.GetCurrentFeatureWin();
                        // Example: an FS total of 900, groups from SpinCounter onward summing to
                        // 200, and nothing held give 700, with FirstWin as the second amount.
                        _totalWinController.AddCurrentWin(currentFSTotalWin, multispin.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else if (multispin.SpinCounter == multispin.Groups.Count - 1)
                {
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                    {
                        //после спинов начинаем отображать ОБЩЕ ВСЕ
                        var maxWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        // Example: a TotalWin of 300, 20 held and a FirstWin of 100 give a maxWin
                        // of 280 and a currentWin of 180. The second amount leaves out the first
                        // spin's win.
                        var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin() - multispin.FirstWin;
                        _totalWinController.AddTotalWin(maxWin, currentWin, 600);
                    }
                    else
                    {
                        //пересчет в случае если фри спины получены не после спинов, ЧТО ТЕОРЕТИЧЕСКИ НЕВОЗМОЖНО, но практически - даже основной спин они получикли в ред же после добавления фоновых. так что МОГУТ.
                        var maxWin = (current.FreeSpinsInfo.TotalWin.GetValueOrDefault()) - _featureWinHolder.GetCurrentFeatureWin();
                        var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(maxWin, currentWin, 600);
                    }

                }
            }

            // When CollapsingCounter equals the group count, all rounds are done and the available
            // win is shown. Otherwise the current round's win is shown, without subtracting the
            // feature win. Neither case shows anything inside running free spins.
            InternalCollapsingSpecGroup collapsingCormir = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapsingCormir != null)
            {
                if (collapsingCormir.CollapsingCounter == collapsingCormir.Groups.Count)
                {
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
                }
                else
                {
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(collapsingCormir.CurrentRound.RoundWin, 600);
                }
            }

            //не колапсинг фриспинов нет , но есть се открытые по проведении как и для colapsing 
            else if (respinsCormir == null || (respinsCormir.RespinStarted && respinsCormir.RespinCounter == respinsCormir.Groups.Count && _respinShowWinProvider == null)) //last condition will be set by our RespinShowWinProvider.cs
            {
                // Here the multispin test requires SpinCounter to equal Groups.Count, whereas the
                // block above acts at Groups.Count minus one.
                if (multispin?.Groups == null || (multispin.SpinsStarted && multispin.SpinCounter == multispin.Groups.Count && _respinShowWinProvider == null)) // последний условие проверяет активкацию нашего провайдера
                {
                    //случай с если основные анимации получены , но остаются FreeSpins анимации.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                            // With a feature win held, the first amount is the FS total minus this
                            // spin's total, and the second is this spin's total minus the feature
                            // win. Example: an FS total of 1000, a TotalWin of 200 and 50 held
                            // give 800 and 150. Without a feature win, the call becomes
                            // AddTotalWin(1000, 200).
                            _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin - featureWin, 600);
                        }
                        else
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                    }
                    else//обычный спин.
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.ShowTotalWin(current.TotalWin - featureWin, 600);
                        }
                        else
                            _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
            }
        }
        /// <summary>
        /// On a plain spin or a free spin start, the footer is hidden. For respins or running free
        /// spins, the win state is reset only when no multispin sequence has started, so multispin
        /// totals survive until that sequence ends.
        /// </summary>
        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.StopActionsOnAccelerate();

            if (current.IsRespin == false && (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                var multispin = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
                if ((multispin?.Groups == null) || multispin.SpinsStarted == false)//для основного состоянияя мильтиспин буде сброшен только после того как все закончилось.
                {
                    _totalWinController.ResetWinState();
                }
            }
        }

        /// <summary>
        /// Returns at once when multispin groups exist. Running free spins add the available win to
        /// the FS total. A free spin start that carries FreeSpinReBuyInfo hides the view. Every
        /// other case shows the available win.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            InternalMultiSpinGroup multispin = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            if (multispin?.Groups != null)
                return;
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            else
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)//for rebuy
                {
                    _totalWinController.HideView();
                }
                else
                {
                    _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
                }
            }
        }

        /// <summary>
        /// Outside free spins, GetCurrentAvaliableFSTotalWin returns 0, so 0 is shown here.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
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
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }

        }

        /// <summary>
        /// Does nothing unless free spins are running, meaning their event is something other than
        /// started.
        /// </summary>
        public override void OnBonusRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
        }

        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previousResponse)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
            else
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
        }

        /// <summary>
        /// Responses are read from StateMachine, not from the arguments. The view is hidden only
        /// when free spins start and the previous response is missing, is not a free spin, or
        /// carries the finished event.
        /// </summary>
        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            //CAREFULL PROBLEM IS PREV CAN BE NULL or can have false isfreespins
            if (StateMachine.CurrentResponse.IsFreeSpins &&
                StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (StateMachine.PreviousResponse == null ||
                 StateMachine.PreviousResponse.IsFreeSpins == false ||
                 StateMachine.PreviousResponse.FreeSpinsInfo.Event == "finished"))
            {
                _totalWinController.StopActionsOnAccelerate();
                _totalWinController.HideView();
            }
        }

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.StopActionsOnAccelerate();
        }

        /// <summary>
        /// Shows the raw TotalWin with no feature win subtracted, and only outside free spins.
        /// </summary>
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins == false)
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(currentResponse), CurrentAvailableWin(currentResponse), 600);
        }

        /// <summary>
        /// A finished free spin event hides the view, and any other free spin event resets the win
        /// state. Respins and plain spins are left unchanged.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.IsRespin == false && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin == false && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }

        /// <summary>
        /// On the free spin start, the view is hidden and the win state is reset together.
        /// </summary>
        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
