/*
 * Drives a slot game's multiplier panel and the win presentation after each spin, by adding steps
 * to the enter actions of several game state machine states. OnReelStopped lights one panel
 * activator and bumps a shared counter for each reel that shows symbol 3 or 4. Entering Accelerate
 * clears both, and entering EndAnimation reads the counter in GetFlyAction. When at least three
 * activators are lit, FlyAction moves a separate overlay from a panel slot to the footer's total
 * win holder before the total is updated. Stop locks the balance, and each path through
 * GetFlyAction ends by resuming it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Machines;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game138MultiplierPanelController : ResponseDependentGameComponentProvider
    {
  
 
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;
        /// <summary>
        /// Panel node found in the game scene under id "multipliyer_panel"; its activator_N,
        /// multiplier_N, multiplier_textN and holder_multiplier_textN children are looked up by
        /// index.
        /// </summary>
        private Node _multiplierPanel;
        /// <summary>
        /// Overlay loaded from multiplier_feature.scene and kept on the game node; only FlyAction
        /// shows, moves, relabels and hides it.
        /// </summary>
        private Node _multiplierFeature;
        /// <summary>
        /// Number of reels in the current spin that showed symbol 3 or 4. It is also the index of
        /// the next activator to light and of the panel slot the overlay flies from. It is zeroed
        /// only by the constructor and ResetPanel.
        /// </summary>
        private int _collectCounter;
 



        

        private IGameResourcesProvider _gameResourceProvider;
        
        private IBalanceUpdater _balanceUpdater;

        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved on first access rather than in the constructor, so ITotalWinControllerProvider
        /// only has to be registered by the time a win is first shown; the result is cached after
        /// that.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game138MultiplierPanelController(ServiceContainer container)
            : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider =
                    Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
                
            var epicWin = container.GetService<EpicWinPopupProvider>();
            // Each hook wraps the state's existing enter action in a SequenceAction, so the
            // original runs first and the added step follows. Recovering into free spins reapplies
            // the multiplier labels from the response.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction
            (
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(()=>new FuncIntervalAction(()=> {UpdateMultipliers();},
                    true))
            );
            // Entering Accelerate clears the lit activators and the collect counter, so counting
            // in OnReelStopped starts again from activator_0.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction
            (
                _gameStateMachine.Accelerate.EnterAction,
                new LazyAction(()=>ResetPanel())
            );

            // After the end-of-free-spins popup the labels return to the defaults 5, 10 and 25,
            // replacing any values UpdateMultipliers wrote.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction
            (
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(()=>ResetPanelAfterFs())
            );
            
            // The whole win presentation, including the multiplier fly, is built by GetFlyAction
            // when EndAnimation is entered.
            _gameStateMachine.EndAnimation.EnterAction = new SequenceAction
            (
                _gameStateMachine.EndAnimation.EnterAction,
                new LazyAction(() => GetFlyAction())
            );

            // Locks the balance at 0.0 on Stop. The matching ResumeUpdate(true) comes at the end
            // of every path through GetFlyAction, including the early return for a spin with
            // nothing to show.
            _gameStateMachine.Stop.EnterAction = new SequenceAction
            (
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() => new FuncIntervalAction(() => _balanceUpdater.LockBalance(0.0d), true))
            );
            
            _multiplierPanel = _root.FindById("multipliyer_panel");

            var providerGameContentMananger = _container.GetService<ISlotContentManagerProvider>();
            // The overlay gets the highest possible draw order, has its mask removed and starts
            // hidden through the "hide" event before it is attached to the game node.
            _multiplierFeature = providerGameContentMananger.LoadNodeFromContentManagerByAspect(
                providerGameContentMananger.GetSlotContentManager(), "multiplier_feature.scene");
            _multiplierFeature.DrawOrder = Int32.MaxValue;
            _multiplierFeature.RemoveMask();
            _multiplierFeature.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            _container.GetService<ISlotGame>().GameNode.AddChild(_multiplierFeature);
            _collectCounter = 0;
            
            // Sets multiplier_text3 to multiplier_text5 to 5, 10 and 25, and ResetPanelAfterFs
            // repeats exactly this. Labels 0 to 2 keep whatever the scene loaded.
            for (int i = 3; i < 6; i++)
            {
                var multiplierText = _multiplierPanel.FindAllById<BitmapTextNode>("multiplier_text" + i);
                if (multiplierText != null && multiplierText.Any())
                {
                    foreach (var btn in multiplierText)
                    {
                        if (i == 3)
                            btn.Text = "5";
                        if (i == 4)
                            btn.Text = "10";
                        if (i == 5)
                            btn.Text = "25";
                    }
                }
            }
        }

        /// <summary>
        /// If the spin has no win lines, no simple win positions and no substitute types, this
        /// resumes the balance at once and returns an empty action. Otherwise it primes the short
        /// win line action and picks one of three sequences: one with a multiplier fly when at
        /// least three activators were collected, a base game one without a fly, or a free spin
        /// one. Each sequence shows or adds the win, plays the epic win popup and resumes balance
        /// updates.
        /// </summary>
        private AbstractAction GetFlyAction()
        {
            var spinAction = new SequenceAction();
            var lineAction = Container.GetService<IComplexWinLineActionProvider>();
            var epicWin = Container.GetService<EpicWinPopupProvider>(); 
            ISpinResponse currentResponse = CurrentResponse;
            // Both lists are computed once here and captured by the lambdas below, so the win
            // display step tests the win lines as they were when this method ran.
            var winLines = Container.GetService<IWinLinesConverter>().GetWinLines(currentResponse.ReelState);
            var simpleWinPositions = Container.GetService<IWinPositionsConverter>().GetSimpleWinPositions(currentResponse.ReelState);

            // The balance must be resumed on this path too, because the Stop hook locked it and
            // the empty action carries no later step that would resume it.
            if ((winLines == null || winLines.Count <= 0) && (simpleWinPositions == null || simpleWinPositions.Count <= 0) &&
                !Container.GetService<IWinPositionsConverter>().HasSubstituteTypes(currentResponse.ReelState))
            {
                _balanceUpdater.ResumeUpdate(true);
                return new EmptyIntervalAction(0);
            }

            // Passes this spin's win lines, view reels, simple positions and special groups to the
            // shared line action provider, whose ShortWinLineAction is placed in each sequence
            // below.
            lineAction.Update(Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel,
                winLines, currentResponse.ViewReels, simpleWinPositions, currentResponse.SpecialSymbolGroups,
                Container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig);

            // FlyAction returns a non-empty list only when _collectCounter is at least 3. The list
            // built for this test is discarded, and a separate list is built for the sequence
            // itself.
            if (FlyAction().Count > 0)
            {
                spinAction = new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        // Free spins after the starting spin add to the running free spins total;
                        // all other spins show a fresh total.
                        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                        {
                            List<SpecialSymbolGroup> specialSymbolGroups = CurrentResponse.SpecialSymbolGroups
                                ?.Where(x => x.Type == "WinLineSumWin").ToList();

                            if (winLines == null || winLines.Count == 0)
                            {
                                TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                    CurrentResponse.TotalWin, 600);
                            }
                            else
                            {
                                // Example: a free spins total of 500, a spin TotalWin of 120 and a
                                // TotalJackPotWin of 20 on the first "WinLineSumWin" group. Since
                                // 120 - 20 = 100 is non-zero, AddCurrentWin gets 500 - 120 + 20 =
                                // 400 and 20. If TotalWin equals that jackpot value, AddTotalWin
                                // gets the full 500 and 120 instead.
                                if (CurrentResponse.TotalWin -
                                    specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() != 0)
                                    TotalWinController.AddCurrentWin(
                                        CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin +
                                        specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                        specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                        600);
                                else
                                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                        CurrentResponse.TotalWin, 600);
                            }
                        }
                        else
                        {
                            List<SpecialSymbolGroup> specialSymbolGroups = CurrentResponse.SpecialSymbolGroups
                                ?.Where(x => x.Type == "WinLineSumWin").ToList();

                            if (winLines == null || winLines.Count == 0)
                            {
                                TotalWinController.ShowTotalWin(CurrentResponse.TotalWin, 600);
                            }
                            else
                            {
                                // In the base game with win lines, only the group's
                                // TotalJackPotWin is shown here. FlyAction's last step later shows
                                // the full TotalWin when no non-zero free spins total is set.
                                TotalWinController.ShowTotalWin(
                                    specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                    600);
                            }
                        }
                       
                    }, true)
                    ,
                    lineAction.ShortWinLineAction,
                    new EmptyIntervalAction(250), 
                    new SequenceAction(FlyAction()),
                    new LazyAction(() => new SequenceAction(((epicWin as Game138EpicWinPopupProvider).GetController() as Game138EpicWinPopupController).BuildPopupActionBaseGame(CurrentResponse))),
                    new FuncIntervalAction(()=>
                    {
                        // This is the last step of the fly sequence, after the short win lines, a
                        // 250 ms pause, the fly and the epic win popup.
                        _balanceUpdater.ResumeUpdate(true);
                    },true)
                );
            }
            else
            {
                // Without a fly, the base game sequence shows the win, runs the epic win popup and
                // calls ResumeUpdate before the short win lines, so the lines play after the
                // balance resumes.
                if (!CurrentResponse.IsFreeSpins)
                    spinAction = new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                            {
                                List<SpecialSymbolGroup> specialSymbolGroups = CurrentResponse.SpecialSymbolGroups
                                    ?.Where(x => x.Type == "WinLineSumWin").ToList();

                                if (winLines == null || winLines.Count == 0)
                                {
                                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                        CurrentResponse.TotalWin, 600);
                                }
                                else
                                {
                                    if (CurrentResponse.TotalWin -
                                        specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() != 0)
                                        TotalWinController.AddCurrentWin(
                                            CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin +
                                            specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                            specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                            600);
                                    else
                                        TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                            CurrentResponse.TotalWin, 600);
                                }
                            }
                            else
                            {
                                List<SpecialSymbolGroup> specialSymbolGroups = CurrentResponse.SpecialSymbolGroups
                                    ?.Where(x => x.Type == "WinLineSumWin").ToList();

                                if (winLines == null || winLines.Count == 0)
                                {
                                    TotalWinController.ShowTotalWin(CurrentResponse.TotalWin, 600);
                                }
                                else
                                {
                                    TotalWinController.ShowTotalWin(
                                        specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                        600);
                                }
                            }
                        }
                            ,  true)
                        ,
                        new LazyAction(() => new SequenceAction(((epicWin as Game138EpicWinPopupProvider).GetController() as Game138EpicWinPopupController).BuildPopupActionBaseGame(CurrentResponse))),
                        new FuncIntervalAction(()=>
                        {
                            _balanceUpdater.ResumeUpdate(true);
                        },true),
                        lineAction.ShortWinLineAction);
                else
                {
                    // Free spins without a fly skip the "WinLineSumWin" split. A later free spin
                    // adds this spin's TotalWin to the free spins total, and the starting spin
                    // shows TotalWin alone.
                    spinAction = new SequenceAction(
                        new FuncIntervalAction(() =>
                            {
                                if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                                {
                                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                        CurrentResponse.TotalWin, 600);
                                }
                                else
                                {
                                    TotalWinController.ShowTotalWin(CurrentResponse.TotalWin, 600);
                                }
                            }
                            , true),
                        new LazyAction(() =>
                            new SequenceAction(((epicWin as Game138EpicWinPopupProvider).GetController() as Game138EpicWinPopupController).BuildPopupActionBaseGame(CurrentResponse))),
                        new FuncIntervalAction(()=>
                        {
                            _balanceUpdater.ResumeUpdate(true);
                        },true),
                        lineAction.ShortWinLineAction);
                }
            }

            return spinAction;
        }

        /// <summary>
        /// Returns an empty list until three activators are collected. Otherwise it returns one
        /// sequence: show the overlay with the collect count, move it to the footer's
        /// TotalWinHolder, play the footer glow, hide and blank the overlay, update the total, then
        /// wait 500 ms.
        /// </summary>
        public List<AbstractAction> FlyAction()
        {
            // The group list is taken when FlyAction runs, but it is read only by the first step
            // when the sequence plays.
            var multiplierGroup = CurrentResponse?.SpecialSymbolGroups?
                .Where(x => x.Type == "activatorsCollect").ToList();
            List<AbstractAction> List = new List<AbstractAction>();
            if (_collectCounter < 3)
            {
                return List;
            }
            
            Node footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footer.FindById("glowAnimation");
            Node winHolder = footer.FindById("TotalWinHolder");
            Vector2D winHolderPosition = winHolder.GetWorldPosition();
            // The start slot follows the counter, so three collected reels start at
            // holder_multiplier_text3 and four start at holder_multiplier_text4.
            Vector2D startPos = _multiplierPanel.FindById("holder_multiplier_text" + _collectCounter).GetWorldPosition();
            
            
            // Local helper that returns a tween; on each value change it writes the interpolated
            // point to the overlay's position, moving the overlay in a straight line from startPos
            // to endPos over the given duration.
            InterpolateIntervalAction<Vector2D>
                ControllerPositionSet(Vector2D startPos, Vector2D endPos, int duration)
            {
                InterpolateIntervalAction<Vector2D> positionSet = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = duration,
                    StartValue = startPos,
                    EndValue = endPos,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
    
                positionSet.ValueChange += pos => { _multiplierFeature.TransformModel.Position = pos; };
                
                return positionSet;
            }
            
            
            
            
            
            // The move's Duration is 500 + 125 = 625.
            var posAction =
                ControllerPositionSet(startPos, winHolderPosition, 500+125); // транслейт до тотал вин
            
            
            List.Add(new SequenceAction(
                    new FuncIntervalAction(()=>{
                        // Shows the overlay and writes the first "activatorsCollect" group's
                        // CollectCount into its multiplier_text3 label; a missing CollectCount
                        // shows as "0".
                        _multiplierFeature.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        var multiplierText = _multiplierFeature.FindAllById<BitmapTextNode>("multiplier_text3");
                        if (multiplierText != null && multiplierText.Any())
                        {
                            foreach (var btn in multiplierText)
                            {
                                btn.Text =  multiplierGroup.FirstOrDefault().CollectCount.GetValueOrDefault().ToString();;
                            }
                        }
                    }, true),
                    posAction,
                    new FuncIntervalAction(()=>
                        {
                            animNode. StateMachine
                                .SendEvent(new ParamEvent<string>("anim"));
                            // On arrival the footer glow plays, and the overlay hides with its
                            // label cleared so the next fly starts blank.
                            _multiplierFeature.StateMachine.SendEvent(new ParamEvent<string>("hide"));

                            var multiplierText = _multiplierFeature.FindAllById<BitmapTextNode>("multiplier_text3");
                        
                        if (multiplierText != null && multiplierText.Any())
                        {
                            foreach (var btn in multiplierText)
                            {
                                btn.Text = "";
                            }
                        }
                        // A non-zero free spins total means the win is added on top of that total.
                        // Otherwise the display is set to this spin's TotalWin, read through the
                        // state machine's CurrentResponse.
                        if (CurrentResponse.FreeSpinsInfo != null && CurrentResponse.FreeSpinsInfo.TotalWin.HasValue && CurrentResponse.FreeSpinsInfo.TotalWin.Value != 0)
                            TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                CurrentResponse.TotalWin, 600);
                        else
                            TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
                    }, true),
                    new EmptyIntervalAction(500)
                )
            );
        
            return List;
        }

        /// <summary>
        /// Sends "default" to activator_0 through activator_4 and zeroes the counter; the
        /// zero-length action lets the Accelerate sequence continue at once.
        /// </summary>
        protected virtual AbstractAction ResetPanel()
        {
            for (int i = 0; i < 5; i++)
                _multiplierPanel.FindById("activator_" + i).StateMachine.SendEvent(new ParamEvent<string>("default"));
            _collectCounter = 0;
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Restores the labels 5, 10 and 25 on multiplier_text3 to multiplier_text5; the other
        /// labels keep whatever UpdateMultipliers last wrote.
        /// </summary>
        protected virtual AbstractAction ResetPanelAfterFs()
        {
            for (int i = 3; i < 6; i++)
            {
                var multiplierText = _multiplierPanel.FindAllById<BitmapTextNode>("multiplier_text"+ i);
                if (multiplierText != null && multiplierText.Any())
                {
                    foreach (var btn in multiplierText)
                    {
                        if (i == 3)
                            btn.Text = "5";
                        if (i == 4)
                            btn.Text = "10";
                        if (i == 5)
                            btn.Text = "25";
                    }
                }
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Checks the visible symbols of the given reel in the state machine's current response. A
        /// reel counts once however many matching symbols it shows, so the first matching reel
        /// lights activator_0 and the second lights activator_1.
        /// </summary>
        public void OnReelStopped(int reel)
        {
            if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(3) ||
                _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(4))
            {
                _multiplierPanel.FindById("activator_" + _collectCounter).StateMachine.SendEvent(new ParamEvent<string>("anim"));
                _collectCounter++;
            }
        }
        /// <summary>
        /// Copies each non-zero entry of every "multipliersConfig" group onto the multiplier_text
        /// label with the same index. Example: Positions [0, 0, 0, 10, 20, 50] sets
        /// multiplier_text3 to "10", multiplier_text4 to "20" and multiplier_text5 to "50", leaving
        /// labels 0 to 2 untouched. A later group overwrites an earlier one at the same index.
        /// </summary>
        public void UpdateMultipliers()
        {
            var multiplier = CurrentResponse?.SpecialSymbolGroups?
                .Where(x => x.Type == "multipliersConfig").ToList();
            if (multiplier == null || multiplier.Count == 0) return;
            foreach (var group in multiplier)
            {
                for (int i = 0; i < group.Positions.Count(); i++)
                {
                    // A null entry compares unequal to 0, so it passes this test and is written as
                    // "0" by GetValueOrDefault.
                    if (group.Positions[i] != 0)
                    {
                        var multiplierText = _multiplierPanel.FindAllById<BitmapTextNode>("multiplier_text" + i);
                        if (multiplierText != null && multiplierText.Any())
                        {
                            foreach (var btn in multiplierText)
                            {
                                btn.Text = group.Positions[i].GetValueOrDefault().ToString();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does the same label update as UpdateMultipliers, but for each changed index it first
        /// sends "upgrade" to the panel's multiplier_{i} node.
        /// </summary>
        public void UpdateMultipliersWithAnimation()
        {
            var multiplier = CurrentResponse?.SpecialSymbolGroups?
                .Where(x => x.Type == "multipliersConfig").ToList();
            if (multiplier == null || multiplier.Count == 0) return;
            foreach (var group in multiplier)
            {
                for (int i = 0; i < group.Positions.Count(); i++)
                {
                    if (group.Positions[i] != 0)
                    {
                        Node animNode = _multiplierPanel.FindById("multiplier_" + i);
                        animNode.StateMachine
                            .SendEvent(new ParamEvent<string>("upgrade"));
                        var multiplierText = _multiplierPanel.FindAllById<BitmapTextNode>("multiplier_text" + i);
                        if (multiplierText != null && multiplierText.Any())
                        {
                            foreach (var btn in multiplierText)
                            {
                                btn.Text = group.Positions[i].GetValueOrDefault().ToString();
                            }
                        }
                    }
                }
            }
        }
    }
}
