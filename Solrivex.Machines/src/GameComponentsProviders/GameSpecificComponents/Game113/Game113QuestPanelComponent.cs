/*
 * Keeps a slot game's quest panel and its map in step with the spin responses the game state
 * machine receives. The constructor finds each panel node by id and splices two builders into
 * state enter actions: SetQuestInfo into Init and Animation, FinishQuest into BeginBonus and
 * BeginFreeSpins. Each builder reads the current response's special symbol groups and returns a
 * timed SequenceAction of node events, text changes and map calls. When the matching group is
 * absent it returns a zero-length action instead. Separate Entered handlers switch the free spins
 * top bar between the free spins name and "default".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Fsm;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game113QuestPanelComponent
    {
        #region Fields

        protected readonly ReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;

        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Scene nodes found by id in the constructor. Each is driven either by sending a string
        /// event to its StateMachine or, for the BitmapTextNode fields, by setting Text.
        /// </summary>
        private Node _instructions;
        private Node _bonus_types;
        private Node _symbol;
        private Node _fs_top_bar;
        private Node _collect_count_anim;
        private Node _congratulations;
        private BitmapTextNode _win_count;
        private BitmapTextNode _collect_count;
        private BitmapTextNode _collect_count_next;

        private Game113MapComponent _mapComponent;

        /// <summary>
        /// Guards FinishQuest. It is set when that sequence is built and cleared only on entering
        /// Accelerate, so a second BeginBonus or BeginFreeSpins entry before the next Accelerate
        /// yields an empty action.
        /// </summary>
        private bool _isQuestFinished = false;

        #endregion

        #region Constructors

        public Game113QuestPanelComponent(ServiceContainer container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _mapComponent = container.GetService<Game113MapComponent>();
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _instructions = _gameNode.FindById<Node>("instructions");
            _bonus_types = _gameNode.FindById<Node>("bonus_types");
            _symbol = _gameNode.FindById<Node>("symbol");
            _fs_top_bar = _gameNode.FindById<Node>("fs_top_bar");
            _collect_count_anim = _gameNode.FindById<Node>("collect_count_anim");
            _congratulations = _gameNode.FindById<Node>("congratulations");
            _win_count = _gameNode.FindById<BitmapTextNode>("win_count");
            _collect_count = _gameNode.FindById<BitmapTextNode>("collect_count");
            _collect_count_next = _gameNode.FindById<BitmapTextNode>("collect_count_next");

            // SetQuestInfo goes first here, so the panel is filled from the response before the
            // original init action runs. For Animation below it is appended, so the panel updates
            // after that state's own enter action.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(SetQuestInfo),
                _gameStateMachine.Init.EnterAction
            );

            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                _gameStateMachine.Animation.EnterAction,
                new LazyAction(SetQuestInfo)
            );

            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
                _gameStateMachine.BeginBonus.EnterAction,
                new LazyAction(FinishQuest)

            );

            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new LazyAction(FinishQuest)

            );

            _gameStateMachine.Accelerate.Entered += () => _isQuestFinished = false;
            // The name comes from the current response's FreeSpinsInfo. On EndBonus it is resent
            // only when that response is still a free spins one.
            _gameStateMachine.BeginFreeSpinsPopup.Entered += () => _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
            _gameStateMachine.FreeSpinsRecovery.Entered += () => _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
            _gameStateMachine.EndBonus.Entered += () => { if (_gameStateMachine.CurrentResponse.IsFreeSpins) _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)); };
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Builds the sequence that shows the current quest: its instructions, bonus type, symbol
        /// icon, jackpot win, map step and collected count. The count is animated only when it
        /// changes.
        /// </summary>
        private AbstractAction SetQuestInfo()
        {

            var actions = new List<AbstractAction>();

            var response = _gameStateMachine.CurrentResponse;

            // A missing QuestInfoGroup, or a PreviousSymbolId of zero, yields a zero-length
            // action, so the enclosing sequence continues without touching the panel.
            if (response.SpecialSymbolGroups == null
                || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
            {
                return new EmptyIntervalAction(0);
            }

            // Any has already proved that a match exists, so group is not null here.
            var group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
            if (group.PreviousSymbolId == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // The new count goes into the next-text node at once, while building, so the
            // comparison below can decide the sequence's shape. Example: shown "3" and
            // PreviousSymbolId 4 give "4"; they differ, so the count animation plays, a 500 ms
            // pause follows, then the shown text becomes "4". With equal texts there is no
            // animation and no pause.
            _collect_count_next.Text = group.PreviousSymbolId.ToString();
            actions.Add(new FuncIntervalAction(() =>
            {
                _instructions.StateMachine.SendEvent(new ParamEvent<string>(group.SubType));
                _bonus_types.StateMachine.SendEvent(new ParamEvent<string>($"bonus_types_{group.Positions.FirstOrDefault()}"));
                _symbol.StateMachine.SendEvent(new ParamEvent<string>($"icon_{group.SymbolId}"));
                _win_count.Text = group.TotalJackPotWin.ToString();

                // A missing CollectCount sets the map to step 0.
                _mapComponent.SetMapStep(group.CollectCount.GetValueOrDefault());

                if (_collect_count_next.Text != _collect_count.Text)
                {
                    _collect_count_anim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
            }));

            if (_collect_count_next.Text != _collect_count.Text)
            {
                actions.Add(new EmptyIntervalAction(500));
            }

            // Runs on both paths: it commits the new count to the visible node and returns the
            // count animation to its default state.
            actions.Add(new FuncIntervalAction(() =>
            {
                _collect_count.Text = group.PreviousSymbolId.ToString();
                _collect_count_anim.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Builds a sequence that congratulates the player, swaps the panel to the quest in
        /// NextQuestInfoGroup and walks the map forward. It then leaves one-shot handlers that
        /// close and resync the map later in the bonus or free spins flow.
        /// </summary>
        private AbstractAction FinishQuest()
        {
            var actions = new List<AbstractAction>();

            SpecialSymbolGroup nextGroup;
            var response = _gameStateMachine.CurrentResponse;

            if (_isQuestFinished
                || response.SpecialSymbolGroups == null
                || !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
            {
                return new EmptyIntervalAction(0);
            }

            // Set while building, before any action runs, so a repeated entry in the same round is
            // turned away even while this sequence is still playing.
            _isQuestFinished = true;

            nextGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");

            if (nextGroup != null)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _congratulations.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }));

                actions.Add(new EmptyIntervalAction(500));

                actions.Add(new FuncIntervalAction(() =>
                {
                    _instructions.StateMachine.SendEvent(new ParamEvent<string>(nextGroup.SubType));
                    _bonus_types.StateMachine.SendEvent(new ParamEvent<string>($"bonus_types_{nextGroup.Positions.FirstOrDefault()}"));
                    _symbol.StateMachine.SendEvent(new ParamEvent<string>($"icon_{nextGroup.SymbolId}"));
                    _win_count.Text = nextGroup.TotalJackPotWin.ToString();
                    _collect_count.Text = nextGroup.PreviousSymbolId.ToString();
                }));

                // A null, zero or negative CollectCount falls back to 100. Example: CollectCount 5
                // opens the map on step 4, waits 1000 ms, then moves to step 5; null opens on 99
                // and moves to 100.
                var step = nextGroup.CollectCount > 0 ? nextGroup.CollectCount.GetValueOrDefault() : 100;

                actions.Add(new FuncIntervalAction(() =>
                {
                    _mapComponent.OpenMapOnStep(step - 1);
                }));

                actions.Add(new EmptyIntervalAction(1000));

                actions.Add(new FuncIntervalAction(() =>
                {
                    _mapComponent.SetMapStep(step);
                }));

                actions.Add(new EmptyIntervalAction(2000));

                // response is the one captured when the sequence was built, not CurrentResponse at
                // run time. The handler is first declared null so the lambda can refer to itself
                // and unsubscribe after its first call. If the response is neither bonus nor free
                // spins, no handler is added, and the map and congratulations stay shown.
                actions.Add(new FuncIntervalAction(() =>
                {
                    Action action = null;

                    if (response.IsBonus)
                    {
                        action = () =>
                        {
                            _mapComponent.CloseMap();
                            _congratulations.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                            _gameStateMachine.Bonus.Entered -= action;
                        };

                        _gameStateMachine.Bonus.Entered += action;
                    }
                    else if (response.IsFreeSpins)
                    {
                        action = () =>
                        {
                            _mapComponent.CloseMap();
                            _congratulations.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                            _gameStateMachine.BeginFreeSpinsPopup.Entered -= action;
                        };

                        _gameStateMachine.BeginFreeSpinsPopup.Entered += action;
                    }
                }));

                // A second one-shot handler resets the map to the raw CollectCount once the bonus
                // end state or the free spins popup is exited. It uses 0 when CollectCount is
                // null, unlike the fallback of 100 used above.
                actions.Add(new FuncIntervalAction(() =>
                {
                    Action action = null;

                    if (response.IsBonus)
                    {
                        action = () =>
                        {
                            _mapComponent.SetMapStep(nextGroup.CollectCount.GetValueOrDefault());
                            _gameStateMachine.EndBonus.Exited -= action;
                        };

                        _gameStateMachine.EndBonus.Exited += action;
                    }
                    else if (response.IsFreeSpins)
                    {
                        action = () =>
                        {
                            _mapComponent.SetMapStep(nextGroup.CollectCount.GetValueOrDefault());
                            _gameStateMachine.BeginFreeSpinsPopup.Exited -= action;
                        };

                        _gameStateMachine.BeginFreeSpinsPopup.Exited += action;
                    }
                }));

                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
        #endregion

    }
}
