/*
 * Drives an on-screen collect panel from the spin response's "upgradesConfig" special symbol
 * groups. The constructor chains methods onto the enter actions of game states. They show and fill
 * the panel when free spins start, on free spins recovery or after a rebuy, advance it with a
 * flying symbol animation when the reels stop, and hide it when the end-of-free-spins popup opens.
 * _stepCounter holds the collect count the panel currently shows. _isRebuy decides whether the
 * start-of-free-spins path or the rebuy path fills the panel. Each panel line gets a state event
 * chosen from three things: whether its fourth value is nonzero, whether its index is in the
 * group's Positions, and whether it is at or below the counter.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Autofac;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Pulse;
using ReelEngine.DefaultGame;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using Pulse.Events;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Utils;
using Solrivex.Common.Util;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.States;
using Vector2D = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Works only through state machine hooks added in the constructor, so every panel change
    /// happens as part of a game state's enter action, reading the response current at that moment.
    /// </summary>
    public class Game138CollectPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;
        /// <summary>
        /// Feature node loaded from the "feature.scene" aspect; UpdatePanel moves it from the
        /// stopped symbol to the panel during the collect animation.
        /// </summary>
        private Node _scene;
        /// <summary>
        /// Panel node looked up by id "collect_panel" under the game node; its line children are
        /// named "line0", "line1" and so on, and its states include "show", "hide", "quick_show",
        /// "showN" and "recoveryN".
        /// </summary>
        private Node _collectPanel;
        /// <summary>
        /// Collect count the panel currently displays. UpdatePanel animates only a group whose
        /// CollectCount differs from it, and ResetPanel and the rebuy path set it back to 0.
        /// </summary>
        private int _stepCounter;
        private IGameResourcesProvider _gameResourceProvider;
        private Game138MultiplierPanelController _multiplierController;
        /// <summary>
        /// Set to true when the rebuy popup is entered, and cleared on entering regular or auto
        /// spins and by EnablePanelOnRebuy itself. While it is true, EnablePanelOnStartFs does
        /// nothing.
        /// </summary>
        private bool _isRebuy = false;

        public Game138CollectPanelController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            
            // Cast to the concrete ReelsEngine because UpdatePanel needs GetStopedEntities and its
            // EntityEngine.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            
            // Needs the concrete GameResourcesProvider for SlotNode; the feature scene is attached
            // under its first child further down.
            var additionalHolder = ((GameResourcesProvider) _container.GetService<IGameResourcesProvider>()).SlotNode;
            
            _multiplierController = _container.GetService<Game138MultiplierPanelController>();
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            // Each hook wraps the existing enter action and the new one in a SequenceAction, so
            // the state's own action runs first. The method is handed to LazyAction as a method
            // group rather than called here, so it reads the response at entry time and not during
            // construction.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction,
                new LazyAction(EnablePanelOnStartFs));
            
            // The flag changes inside a FuncIntervalAction, so it flips when the popup state's
            // sequence reaches this step, not when the hook is installed.
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction,
                new LazyAction(() => new FuncIntervalAction(() => { _isRebuy = true; })));
            // Entering regular or auto spins clears any pending rebuy, so a later normal free
            // spins start fills the panel again.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                _gameStateMachine.RegularSpins.EnterAction,
                new LazyAction(() => new FuncIntervalAction(() => { _isRebuy = false; })));
            _gameStateMachine.AutoSpins.EnterAction = new SequenceAction(
                _gameStateMachine.AutoSpins.EnterAction,
                new LazyAction(() => new FuncIntervalAction(() => { _isRebuy = false; })));
            
            // Hiding the panel and zeroing the counter here means the next free spins round starts
            // its comparisons from 0.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(ResetPanel));
            
            // On recovery the panel is rebuilt from the saved response in one step, with no fly
            // animation.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(EnablePanel));
            
            // The rebuy setup is tied to this state, and EnablePanelOnRebuy returns an empty
            // action unless the rebuy popup set the flag first.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                _gameStateMachine.WaitAccelerationComplete.EnterAction,
                new LazyAction(EnablePanelOnRebuy));

            // Every reel stop checks whether the collect count changed and, if so, plays the
            // collect animation.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(UpdatePanel));

            _collectPanel = _root.FindById("collect_panel");

            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            var slotContentManager = contentManagerProvider.GetSlotContentManager();
            
            // Loads the feature scene through the slot content manager.
            _scene = contentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManager, "feature.scene");
            // The highest draw order keeps the flying scene drawn above the reels and the panel;
            // the mask is removed from it on the next line.
            _scene.DrawOrder = Int32.MaxValue;
            _scene.RemoveMask();
            // Attached under the first child of the slot node, so its position is set in that
            // parent's space. This is why UpdatePanel offsets coordinates by holder positions.
            additionalHolder.Children[0].AddChild(_scene);
            _stepCounter = 0;
        }

        /// <summary>
        /// Sends "hide" to the panel and zeroes the counter. The work is done when the method is
        /// called, and the returned zero-length action adds no delay to the state's sequence.
        /// </summary>
        protected virtual AbstractAction ResetPanel()
        {
            _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            _stepCounter = 0;
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds, for each upgradesConfig group whose CollectCount differs from _stepCounter, a
        /// timed sequence: fly the scene from a symbol on reel 4 to the first holder, light the new
        /// line, play "showN", show and hide the upgrade text, then animate multipliers. All of
        /// these sequences run one after another. For example, with _stepCounter 2 and CollectCount
        /// 3, line3 gets an active event and the panel gets "show3".
        /// </summary>
        protected virtual AbstractAction UpdatePanel()
        {
            var panelGroup = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "upgradesConfig").ToList();
            // No response, no groups, or no upgradesConfig group gives a zero-length action, so
            // the Stop state is not delayed.
            if (panelGroup == null || panelGroup.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // The list starts with a zero-length action so the returned SequenceAction is never
            // empty when no group needs animating.
            var  actions = new List<AbstractAction>();
            actions.Add( new EmptyIntervalAction(0));

            var upgradeText = _root.FindById("upgrade_text");
            // The wait after "show_text" is taken from the duration of that state's enter action,
            // so the enter action must be an AbstractIntervalAction.
            int duration = (upgradeText.StateMachine.FindStateById("show_text").EnterAction as
                AbstractIntervalAction).Duration;
            foreach (var group in panelGroup)
            {
                // Compared against the counter as it stands when the sequence is built; the
                // counter itself is only updated later, inside the sequence. A null CollectCount
                // counts as 0.
                if (_stepCounter != group.CollectCount.GetValueOrDefault())
                {
                    
                    // Scans the visible cells of reel index 4 for symbol id 4. The last matching
                    // index wins, and if there is no match the value stays -1 when passed to
                    // GetStopedEntities.
                    var columnIndex = -1;
                    for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels[4].Count(); i++)
                        if (_gameStateMachine.CurrentResponse.ViewReels[4][i] == 4)
                            columnIndex = i;
                    
                    var reelIndex = 4;
                    // The first stopped entity at that reel and index is taken as the animation's
                    // start point.
                    var goldenShbadaEntities = _reelEngine.GetStopedEntities(reelIndex, columnIndex);
                    var goldenShabada = goldenShbadaEntities.FirstOrDefault();
                    var index = _reelEngine.EntityEngine.GetComponentIndex("Position");
                    // The position is read through the "Position" component index of the entity
                    // engine, so it is in reel space.
                    var symbolCoord = goldenShabada.Get<Vector2D>(index);
                    
                    int lineNumber=1;
                    // lineNumber is fixed at 1, so the flight always ends at the "holder1" node.
                    var holderSprite = _collectPanel.FindById("holder" + lineNumber);
                    var pos = holderSprite.TransformModel.Position; 
                    
                    // The holder position is relative to the panel, so the panel position is added
                    // to get the target in the scene parent's space.
                    pos += _collectPanel.TransformModel.Position;
                    
                    var anim = new InterpolateIntervalAction<Vector2D>();
                    anim.Duration = 700;
                    // The start adds the anim icons holder position to the symbol's reel-space
                    // position so that both ends of the 700 ms linear flight share one space.
                    anim.StartValue = symbolCoord + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    anim.EndValue = pos;
                    anim.InterpolateFunction = Vector2D.LinearInterpolation;

                    var action = anim;
                    // Each interpolated value moves the feature scene, so the scene itself travels
                    // from the symbol to the panel.
                    action.ValueChange +=(newPos) => { _scene.TransformModel.Position = newPos; };
                    
                    // Timing in milliseconds: 200 wait, fly 700, light the line, 300 wait,
                    // "showN", 500 wait, text shown for the text state's duration, hide text,
                    // multiplier animation, 500 wait.
                    actions.Add(new SequenceAction(
                        new EmptyIntervalAction(200),
                        new FuncIntervalAction(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
                        action,
                        new FuncIntervalAction(() => 
                        {
                            _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            // The counter takes the new count only when the flight ends. The
                            // "show" step below reads _stepCounter at run time, so it uses this
                            // new value.
                            _stepCounter = group.CollectCount ?? default;
                            var line = _collectPanel.FindById("line" + _stepCounter);
                            // The fourth value of the row picks the "withFs" events over the
                            // "default_line" ones, and membership of the index in Positions adds
                            // the "_super" suffix. Positions2d must have a non-null row at the new
                            // count.
                            if (group.Positions2d[_stepCounter][3] != 0)
                            {
                                if (group.Positions.Contains(_stepCounter))
                                    line.StateMachine.SendEvent(new ParamEvent<string>("withFs_active_super"));
                                else
                                    line.StateMachine.SendEvent(new ParamEvent<string>("withFs_active"));
                            }
                            else
                            {
                                if (group.Positions.Contains(_stepCounter))
                                    line.StateMachine.SendEvent(new ParamEvent<string>("default_line_active_super"));
                                else
                                    line.StateMachine.SendEvent(new ParamEvent<string>("default_line_active"));
                            }
                        }
                        ),
                        new EmptyIntervalAction(300),
                        new FuncIntervalAction(() => _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("show"+_stepCounter))),
                        new EmptyIntervalAction(500),                        
                        
                        new FuncIntervalAction(() =>
                        {
                            // Shown on the "upgrade_text" node found by id under the game node,
                            // and hidden again after the measured duration.
                            upgradeText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
                        }),

                        new EmptyIntervalAction(duration),       
                        
                        new FuncIntervalAction(() =>
                        {
                            upgradeText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
                        }),
                        new FuncIntervalAction(() =>
                        {
                            // The multiplier panel update runs inside the sequence, after the line
                            // and text steps, so its animation follows the collect.
                            _multiplierController.UpdateMultipliersWithAnimation();
                        }),
                        new EmptyIntervalAction(500)
                    ));
                }
            }
            
            // One SequenceAction runs the sequences of all changed groups back to back.
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Recovery path: the panel's state and line texts are set at once from the response and a
        /// zero-length action is returned, so nothing is animated or delayed.
        /// </summary>
        protected virtual AbstractAction EnablePanel()
        {
            var panelGroup = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "upgradesConfig").ToList();

            if (panelGroup == null || panelGroup.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            
            var  actions = new List<AbstractAction>();
            actions.Add( new EmptyIntervalAction(0));
            
                // If more than one group matches, each pass overwrites the panel state and
                // counter, so the last group's CollectCount is the one that remains.
                foreach (var group in panelGroup)
            {
                    _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    _stepCounter = group.CollectCount ?? default;
                    // "recoveryN" is sent even when the count is 0, unlike the start-of-free-spins
                    // path.
                    _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("recovery" + _stepCounter));
                // Null rows in Positions2d are skipped, and a non-null row must have at least four
                // values because index 3 is read.
                for (int i = 0; i < group.Positions2d.Count(); i++)
                {
                    
                    if (group.Positions2d[i] != null)
                    {
                        var line = _collectPanel.FindById("line" + i);
                        if (group.Positions2d[i][3] != 0)
                        {
                            if (i <= _stepCounter)
                            {
                                if (group.Positions.Contains(i))
                                    line.StateMachine.SendEvent(new ParamEvent<string>("withFs_active_super"));
                                else
                                    line.StateMachine.SendEvent(new ParamEvent<string>("withFs_active"));
                            }
                            else if (group.Positions.Contains(i))
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs_super"));
                            else
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs"));
                        }
                        else
                        {
                            if (i <= _stepCounter)
                            {
                                if (group.Positions.Contains(i))
                                    line.StateMachine.SendEvent(new ParamEvent<string>("default_line_active_super"));
                                else
                                    line.StateMachine.SendEvent(new ParamEvent<string>("default_line_active"));
                            }
                            else if (group.Positions.Contains(i))
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line_super"));
                            else
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line"));
                        }

                        // Every text node with id "textJ" in the line, including duplicates, shows
                        // value J of the row; a null value is shown as "0".
                        for (int j = 0; j < group.Positions2d[i].Count(); j++)
                        {
                            var texts = line.FindAllById<BitmapTextNode>("text" + j);
                            if (texts != null && texts.Any())
                            {
                                foreach (var text in texts)
                                {
                                    text.Text = group.Positions2d[i][j].GetValueOrDefault().ToString();
                                }
                            }
                        }
                    }
                }
            }
            
            // The panel changes have already been made during this call, so the state waits for
            // nothing.
            return new EmptyIntervalAction(0);
        }
        
        protected virtual AbstractAction EnablePanelOnRebuy()
        {
            var panelGroup = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "upgradesConfig").ToList();

            if (panelGroup == null || panelGroup.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            // Without the flag set by the rebuy popup, this state adds no work.
            if (!_isRebuy)
                return new EmptyIntervalAction(0);
            
            // Cleared before the action is built, so a second entry of this state before another
            // rebuy popup does nothing.
            _isRebuy = false;
            var  actions = new List<AbstractAction>();
            actions.Add( new EmptyIntervalAction(0));

            // Read from the "quick_show" state's enter action, which must be an
            // AbstractIntervalAction, and used as the wait after the panel is filled.
            int showQuickDelay = (_collectPanel.StateMachine.FindStateById("quick_show").EnterAction as
                AbstractIntervalAction).Duration;
            // Unlike the other paths, the panel updates sit inside a FuncIntervalAction, so they
            // happen when the state's sequence reaches them, not when this method is called.
            actions.Add( new SequenceAction(
                
            new FuncIntervalAction(() =>
            {
            foreach (var group in panelGroup)
            {
                _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("quick_show"));
                _stepCounter = 0;
                if (_stepCounter != 0)
                    _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("recovery" + _stepCounter));
                for (int i = 0; i < group.Positions2d.Count(); i++)
                {
                    
                    if (group.Positions2d[i] != null)
                    {
                        var line = _collectPanel.FindById("line" + i);
                        if (group.Positions2d[i][3] != 0)
                        {
                            if (i <= _stepCounter)
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs_active"));
                            else if (group.Positions.Contains(i))
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs_super"));
                            else
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs"));
                        }
                        else
                        {
                            if (i <= _stepCounter)
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line_active"));
                            else if (group.Positions.Contains(i))
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line_super"));
                            else
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line"));
                        }

                        for (int j = 0; j < group.Positions2d[i].Count(); j++)
                        {
                            var texts = line.FindAllById<BitmapTextNode>("text" + j);
                            if (texts != null && texts.Any())
                            {
                                foreach (var text in texts)
                                {
                                    text.Text = group.Positions2d[i][j].GetValueOrDefault().ToString();
                                }
                            }
                        }
                    }
                }
            }
            }),
                
                new EmptyIntervalAction(showQuickDelay)

            ));

            // The update step followed by the quick-show wait.
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Start-of-free-spins path: fills the panel from the response and returns a wait as long
        /// as the panel's "show" animation, so the free spins state does not continue until it has
        /// finished.
        /// </summary>
        protected virtual AbstractAction EnablePanelOnStartFs()
        {
            var panelGroup = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "upgradesConfig").ToList();

            if (panelGroup == null || panelGroup.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // Only the spin whose free spins event is "started" sets up the panel; later free
            // spins leave it to UpdatePanel.
            if (CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);
            // After a rebuy the panel is set up by EnablePanelOnRebuy instead.
            if (_isRebuy)
                return new EmptyIntervalAction(0);
            
            var  actions = new List<AbstractAction>();
            actions.Add( new EmptyIntervalAction(0));
            // The panel's "show" state enter action must be an AbstractIntervalAction, because its
            // duration is used as the returned delay.
            int showDelay = (_collectPanel.StateMachine.FindStateById("show").EnterAction as
                AbstractIntervalAction).Duration;
            foreach (var group in panelGroup)
            {
                _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("show"));
                // Starting from the response's CollectCount lets a round that begins with
                // collected steps show them; a null value becomes 0.
                _stepCounter = group.CollectCount ?? default;
                // A count of 0 sends no "recovery0", leaving the panel in its plain "show" state.
                if (_stepCounter != 0)
                    _collectPanel.StateMachine.SendEvent(new ParamEvent<string>("recovery" + _stepCounter));
                for (int i = 0; i < group.Positions2d.Count(); i++)
                {
                    
                    if (group.Positions2d[i] != null)
                    {
                        var line = _collectPanel.FindById("line" + i);
                        if (group.Positions2d[i][3] != 0)
                        {
                            if (i <= _stepCounter)
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs_active"));
                            else if (group.Positions.Contains(i))
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs_super"));
                            else
                                line.StateMachine.SendEvent(new ParamEvent<string>("withFs"));
                        }
                        else
                        {
                            if (i <= _stepCounter)
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line_active"));
                            else if (group.Positions.Contains(i))
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line_super"));
                            else
                                line.StateMachine.SendEvent(new ParamEvent<string>("default_line"));
                        }

                        for (int j = 0; j < group.Positions2d[i].Count(); j++)
                        {
                            var texts = line.FindAllById<BitmapTextNode>("text" + j);
                            if (texts != null && texts.Any())
                            {
                                foreach (var text in texts)
                                {
                                    text.Text = group.Positions2d[i][j].GetValueOrDefault().ToString();
                                }
                            }
                        }
                    }
                }
            }
            // The panel changes were made during this call; the returned action only adds the
            // show-animation delay.
            return new EmptyIntervalAction(showDelay);
        }
    }
}
