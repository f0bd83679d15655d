using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    /// <summary>
    /// Listener for games whose free-spin round can end in a "freeRespin" response; it skips that
    /// final response both at free-spin end and at short win lines.
    /// </summary>
    internal partial class TotalWinWithDynamicWinMachineListenerWithRespins : TotalWinWithDynamicWinMachineListener
    {
        public TotalWinWithDynamicWinMachineListenerWithRespins(ServiceContainer container, ITotalWinController totalWinController) :
            base(container, totalWinController)
        {/*nop*/}

        /// <summary>
        /// The finished "freeRespin" response is skipped because its win is already folded into the
        /// earlier looped win, so adding it again would double the total.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            //тот случай когда финальный FS фоспин реззлта содержит в себе еще один спин-респонс.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "freeRespin" && currentResponse.FreeSpinsInfo.Event == "finished")
            {
                //отображается сумма финал спина + респина(т.к. внутри него логика Gameengine прибавляет сумму в первый вин(у которого он зациклен) и анимации q/f также проигрыааются в первом ряде)
                //поэтому при финальном вхождении нужно пропустить этот ответ.
                return;
            }

            // Free-spin total and current spin win, each reduced by any held feature win.
            _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(currentResponse), CurrentAvailableWin(currentResponse), 600);
        }
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            //финальный ответ респина внутри фриспинов пропускаем.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "finished")
            {
                // Nothing at all is shown for this response, so the footer keeps the value from
                // the previous step.
                return;
            }

            //для циклического спина с фри спином логику остаетя брать не текуший спин ssr.can а самого предыдущего, так ка предыдущий ответ у цикл спин ответа заполняется данными из текущего во время прилета ответа
            //текущий был брался из ssr.can та как в нем содержится вся информацая о добавления даже при фри спине(который изначально недоступен) ,кроме того , внутри логики gamengine существует  проверка if(_gestureRecognizer.Halted) return;
            //и если эта логка не вызывалась внутри ешем при первом спине , то во время таймера эта логка может вызваться и полность перестроить слотгейм машину на текущий ответ.

            InternalRespinSpecGroup respinsCormir = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

            // The inner check repeats the outer one, so the "else if" branch below can never run
            // from here.
            if (respinsCormir != null && respinsCormir.RespinStarted == false)
            {
                //то есть анимаций resp_s q/s н енайдено вообще.
                //этот случай является так же если это начальное вхождение.
                if (respinsCormir.RespinStarted == false)
                {
                    // A base spin or the first free spin shows only the first win; later free
                    // spins add to the running free-spin total instead.
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(respinsCormir.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    else
                    {
                        // Free-spin total minus the respin rounds not yet played, minus held
                        // feature win. Example: total 500, unplayed rounds 40 and 60, feature 100
                        // gives 300.
                        var currentFSTotalWin = current.FreeSpinsInfo.TotalWin.Value - respinsCormir.Groups.Skip(respinsCormir.RespinCounter).Sum(round => round.RoundWin) - _featureWinHolder.GetCurrentFeatureWin();
                        // The first argument is the total and the second is the current win, both
                        // net of feature win.
                        _totalWinController.AddTotalWin(currentFSTotalWin, respinsCormir.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else if (respinsCormir.RespinCounter < respinsCormir.Groups.Count)
                {
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                    {
                        // Here only the current respin round's win is shown, not the accumulated
                        // one.
                        _totalWinController.ShowTotalWin(respinsCormir.CurrentRound.RoundWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    //last condition will be set by our RespinShowWinProvider.cs
                }
            }

            // This reads AdditionalData of the state machine's current response, not of the
            // passed-in response.
            InternalMultiSpinGroup multispin = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            // Without groups this is not a multi-spin round and the whole block is skipped.
            if (multispin?.Groups != null)
            {
                if (multispin.SpinsStarted == false)
                {
                    // Before the spins start, a base spin shows only the first win.
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(multispin.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);// behaviors if multispins not yes started
                    else
                    {
                        //пересчет в случае если фри спины получены не после спинов, ЧТО ТЕОРЕТИЧЕСКИ НЕВОЗМОЖНО, но практически - даже основной спин они получикли в ред же после добавления фоновых. так что МОГУТ.
                        var currentFSTotalWin = current.FreeSpinsInfo.TotalWin.Value - multispin.Groups.Skip(multispin.SpinCounter).Sum(round => round.TotalWin) - _featureWinHolder.GetCurrentFeatureWin();
                        // Unplayed spin totals are taken off, so the footer does not show wins
                        // before their spins play.
                        _totalWinController.AddCurrentWin(currentFSTotalWin, multispin.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else if (multispin.SpinCounter == multispin.Groups.Count - 1)
                {
                    // This is the last multi-spin, since the counter equals Groups.Count - 1.
                    if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                    {
                        //после спинов начинаем отображать ОБЩЕ ВСЕ
                        var maxWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        // The current win excludes the first win, which was already shown before
                        // the spins. Example: total 300, first 50, feature 0 gives 250.
                        var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin() - multispin.FirstWin;
                        _totalWinController.AddTotalWin(maxWin, currentWin, 600);
                    }
                    else
                    {
                        //пересчет в случае если фри спины получены не после спинов, ЧТО ТЕОРЕТИЧЕСКИ НЕВОЗМОЖНО, но практически - даже основной спин они получикли в ред же после добавления фоновых. так что МОГУТ.
                        var maxWin = (current.FreeSpinsInfo.TotalWin.GetValueOrDefault()) - _featureWinHolder.GetCurrentFeatureWin();
                        // The current win is the response win net of the held feature win.
                        var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(maxWin, currentWin, 600);
                    }

                }
            }

            // Collapsing data is read from the passed-in response, unlike respin and multi-spin
            // data.
            InternalCollapsingSpecGroup collapsingCormir = current.AdditionalData as InternalCollapsingSpecGroup;
            // A collapsing round takes priority; the respin and multi-spin fallback below runs
            // only without it.
            if (collapsingCormir != null)
            {
                // When all collapses are played the full available win is shown; until then only
                // the current round's win is shown, without the feature win taken off.
                if (collapsingCormir.CollapsingCounter == collapsingCormir.Groups.Count)
                {
                    // During non-starting free spins nothing is shown here.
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
                // The fallback runs only with no multi-spin, or when every spin is done and no
                // respin show-win provider is set.
                if (multispin?.Groups == null || (multispin.SpinsStarted && multispin.SpinCounter == multispin.Groups.Count && _respinShowWinProvider == null)) // последний условие проверяет активкацию нашего провайдера
                {
                    //случай с если основные анимации получены , но остаются FreeSpins анимации.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        // The pair is the remaining free-spin win and this spin's win net of
                        // feature win, unlike the no-feature case, which passes the full totals.
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            // The feature win is read once so both amounts use the same value.
                            var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                            // FreeSpinsInfo.TotalWin must have a value here, since .Value throws
                            // when it is null.
                            _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin - featureWin, 600);
                        }
                        else
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                    }
                    else//обычный спин.
                    {
                        // A regular spin shows its own total, minus any held jackpot-style win.
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            // The feature win is read once before it is taken off the shown total.
                            var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                            // The shown total leaves out the held feature win, so a 1000 total
                            // with 200 held shows 800.
                            _totalWinController.ShowTotalWin(current.TotalWin - featureWin, 600);
                        }
                        else
                            _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
            }
        }
    }
}
