/*
 * Builds the animation for a single toolbar prize and pushes its win into the footer total.
 * CollectItem dispatches on the prize type: credits fly to the win holder, multipliers fly via the
 * centre holder, wilds transform reel icons, jackpots open a popup, and other types play nothing
 * extra. Every result goes through WithBaseAnimation, which first plays the toolbar slot's
 * "activate" state and then runs the effect alongside a sound. Credit, multiplier and jackpot
 * prizes end in CollectPrizeWin. It keeps the last base-game win in _lastCollectedPrizeWin between
 * prizes, and Reset must clear that before each collect pass, as GetBaseAction does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.JackpotPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Collect
{
    internal class Game174CollectFeature : IGame174CollectFeature
    {
        /// <summary>
        /// Looked up once in the constructor: the centre holder in the game node and the win holder
        /// in the footer; both serve as fly targets.
        /// </summary>
        private const string _centerHolderId = "center_holder";
        private const string _winHolderId    = "TotalWinHolder";

        private readonly Game174JackPotPopupProvider  _jackPotPopupProvider;
        private readonly Game174JackpotWinPopupController _jackPotPopupController;

        private readonly ServiceContainer _container;
        private readonly FlyActionHelper  _flyActionHelper;

        private readonly Node                          _rootNode;
        private readonly Node                          _footerNode;
        private readonly Node                          _winHolder;
        private readonly Node                          _centerHolder;
        private readonly SolrivexGameResourcesProvider  _gameResourceProvider;
        private readonly ITotalWinControllerProvider   _totalWinControllerProvider;
        private readonly Game174IconTransformProvider  _iconTransformProvider;
        private readonly IReelSoundModel               _reelSoundsModel;


        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IGame174ToolbarResources                                    _resources;

        /// <summary>
        /// The win shown by the previous base-game prize in this pass; null means no prize has been
        /// shown yet.
        /// </summary>
        private double? _lastCollectedPrizeWin;

        private ITotalWinController TotalWinController => _totalWinControllerProvider.Controller;

        private SpinViewController spinViewController => _container.GetService<SpinViewController>();
        private bool               duringFreeSpins    => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started";

        public Game174CollectFeature(ServiceContainer container)
        {
            _container = container;
            _flyActionHelper = new FlyActionHelper(container);

            // The jackpot popup controller is captured once here and reused for every jackpot
            // prize.
            _jackPotPopupProvider = container.GetService<ISelectiveJackPotPopupProvider>() as Game174JackPotPopupProvider;
            _jackPotPopupController = _jackPotPopupProvider.ControllerPopup;

            var game = container.GetService<reelengine.pcl.ISlotGame>();

            _rootNode            = game.GameNode;
            _gameResourceProvider = container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            _footerNode          = _gameResourceProvider.Footer;
            _winHolder           = _footerNode.FindById(_winHolderId);
            _centerHolder        = _rootNode.FindById(_centerHolderId);

            _resources = container.GetService<IGame174ToolbarResources>();

            _gameStateMachine             = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _totalWinControllerProvider   = container.GetService<ITotalWinControllerProvider>();
            _iconTransformProvider        = new Game174IconTransformProvider(container);
            _reelSoundsModel              = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel; 
        }

        /// <summary>
        /// The values are read when the action runs. During free spins the response's free-spin
        /// total and the prize win are passed. In the base game the first prize sets the total to
        /// its win, and each later prize passes its win plus the difference from the previous one.
        /// For example, 50 then 80 shows 50, then 80 with 30 as the current amount.
        /// </summary>
        private FuncIntervalAction CollectPrizeWin(Game174Prize prize, int? durationCurrent = null, int? durationTotal = 600)
        {
            return new FuncIntervalAction(() =>
            {
                var win = prize.Win;

                if (duringFreeSpins)
                {
                    var totalFreeSpinsWin = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0;
                    TotalWinController.UpdateWins(totalFreeSpinsWin, win, durationTotal);
                }
                else
                {
                    if (_lastCollectedPrizeWin == null)
                    {
                        TotalWinController.UpdateTotalWin(win, durationTotal);
                    }
                    else
                    {
                        TotalWinController.UpdateWins(win, win - (_lastCollectedPrizeWin ?? 0), durationTotal, durationCurrent);
                    }
                    _lastCollectedPrizeWin = win;
                }
            });
        }

        /// <summary>
        /// The five jp_ types share one path. Every other type, including "default_icon" and
        /// "free_spins", gets only the activate animation and the "collect" sound.
        /// </summary>
        public AbstractAction CollectItem(Game174Prize prize)
        {
            switch (prize.Type)
            {
                case "credit":
                    return CollectCredit(prize);
                case "mult":
                    return CollectMultiplier(prize);
                case "wild":
                    return CollectWild(prize);
                case "jp_mini":
                case "jp_minor":
                case "jp_major":
                case "jp_mega":
                case "jp_grand":
                    return CollectJackpot(prize);
                default:
                    return CollectDefault(prize);
            }
        }

        private AbstractAction CollectCredit(Game174Prize prize)
        {
            // prize.Position indexes the toolbar slots. The two fly actions run in order, and the
            // total is updated only after the credit arrives.
            Node creditNode = _resources.ToolbarItems[prize.Position].HolderNode;
            var moveCreditActions = _flyActionHelper.CollectFromHolderToMachineHolder(creditNode, _winHolder, prize.Amount, true, false);
            return WithBaseAnimation(
                new SequenceAction(
                    moveCreditActions.Item1,
                    moveCreditActions.Item2,
                    CollectPrizeWin(prize)
                ),
                prize
            );
        }

        private AbstractAction CollectMultiplier(Game174Prize prize)
        {
            Node multiplierNode = _resources.ToolbarItems[prize.Position].HolderNode;
            const string sceneId = "feature_mult.scene";
            const string state1 = "text1";
            const string state2 = "text2";
            var multScene = _flyActionHelper.LoadSceneToSlot(sceneId);
            var duration1 = multScene.GetStateDuration(state1);
            var duration2 = multScene.GetStateDuration(state2);
            var totalTime = duration1 + duration2;
            // Flies through the centre holder using the multiplier scene's text1 and text2 states
            // and its "mult_count" element, then updates the total.
            var moveMultiplierActions = _flyActionHelper.CollectFromHolderToMachineHolderWithMiddlePoint(multiplierNode, _centerHolder, _winHolder, prize.Amount, true, true, sceneId, "mult_count", state1, state2, loadFromAdditional: true);
            return WithBaseAnimation(
                new SequenceAction(
                    moveMultiplierActions.Item1, 
                    moveMultiplierActions.Item2, 
                    CollectPrizeWin(prize)
                ),
                prize
            );
        }

        private AbstractAction CollectWild(Game174Prize prize)
        {
            return WithBaseAnimation(
                ActivateIcons(),
                prize
            );
        }

        /// <summary>
        /// The popup is built only when reached and is given a win update timed by the provider's
        /// increment duration. After it, the spin button is disabled but kept visible for base-game
        /// spins only, and a default-timed win update follows.
        /// </summary>
        private AbstractAction CollectJackpot(Game174Prize prize)
        {
            return WithBaseAnimation(
                new SequenceAction(
                    new LazyAction(() => _jackPotPopupController.BuildOnStopPopupAction(prize, CollectPrizeWin(prize, _jackPotPopupProvider.IncrementAnimationDuration))),
                    new FuncIntervalAction(() => {
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                        {
                            spinViewController.DisableSpinButton(invisible: false);
                        }
                    }),
                    CollectPrizeWin(prize)
                ),
                prize
            );
        }

        private AbstractAction CollectDefault(Game174Prize prize)
        {
            return WithBaseAnimation(new EmptyIntervalAction(), prize);
        }

        
        /// <summary>
        /// The slot's "activate" duration and the sound instance are fetched when the action is
        /// built. The state switch and its wait run first, and the prize effect plays together with
        /// the sound.
        /// </summary>
        private AbstractAction WithBaseAnimation(AbstractAction abstractAction, Game174Prize prize)
        {
            var toolbarNode = _resources.ToolbarItems[prize.Position].Node;
            var animationDuration = toolbarNode.GetStateDuration("activate");

            var activateSound = PlaySound(prize);

            return new SequenceAction(
                new ParallelAction(
                    new EmptyIntervalAction(animationDuration),
                    new FuncIntervalAction(() => _resources.ToolbarItems[prize.Position].State = "activate")
                ),
                new ParallelAction(
                    abstractAction,
                    activateSound
                )
            );
        }
        
        /// <summary>
        /// Scans ViewReels when the action is built and transforms every cell equal to 11, all in
        /// parallel; it returns an empty action when the response, the reels or the matches are
        /// missing.
        /// </summary>
        private AbstractAction ActivateIcons()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels == null)
            {
                return new EmptyIntervalAction();
            }

            var reels = _gameStateMachine.CurrentResponse?.ViewReels;
            var transforms = new List<AbstractAction>();
            for (var i = 0; i < reels.Count; i++)
            {
                for (var j = 0; j < reels[i].Count; j++)
                {
                    if (reels[i][j] != 11)
                    {
                        continue;
                    }
                    transforms.Add(_iconTransformProvider.TransformToActivatorWild(i, j));
                }
            }

            if (transforms.Any())
            {
                return new ParallelAction(transforms);
            }

            return new EmptyIntervalAction();
        }
        
        public void Reset()
        {
            _lastCollectedPrizeWin = null;
        }

        /// <summary>
        /// Stopping before playing restarts the sound if it is still running from an earlier prize.
        /// </summary>
        private AbstractIntervalAction PlaySound(Game174Prize prize)
        {
            var sound = _reelSoundsModel.GetSoundInstance(GetSoundName(prize));
            return new SequenceIntervalAction(
                new StopSoundAction(sound),
                new PlaySoundAction(sound)
            );
        }

        /// <summary>
        /// Only "wild" and "mult" have their own sounds; every other type, jackpots included, uses
        /// "collect".
        /// </summary>
        private string GetSoundName(Game174Prize prize)
        {
            switch (prize.Type)
            {
                case ("wild"):
                    return "activate_wild";
                case ("mult"):
                    return "mult_show";
                default:
                    return "collect";
            }
        }
    }
}
