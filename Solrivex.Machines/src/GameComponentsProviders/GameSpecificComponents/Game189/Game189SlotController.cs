/*
 * Drives the scene side of a collapse-reel game from its game state machine; handlers attached in
 * the constructor switch named scene nodes between states and update the ways counter as Init,
 * Accelerate, Stop and the free-spins popups are entered. Block overlays are addressed as
 * block_{position}, with the position taken from the reel engine's GetPosition(reel, row). The
 * ways count is read from the response's totalWaysCount group, and on Init and at the end of free
 * spins it is also handed to the total-win controller. Free-spins panel items named itemFs_N are
 * hidden as free spins are played and shown again when they end.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    public class Game189SlotController : ExtendedSlotGameComponentProvider
    {
        private Node _gameNode;
        private BitmapTextNode _ways;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        /// <summary>
        /// Rows whose block overlays are switched to visibleAnim on every reel. Rows 2 to 4 are not
        /// listed, and the Init handler skips the same rows.
        /// </summary>
        private readonly List<int> _linesWithBlocks = new List<int> {0, 1, 5, 6}; 
        private Node _panel_select;
        private Node _fs_panel;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved from the container on first access and cached after that, so the provider only
        /// has to be registered by the time a handler first uses it.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game189SlotController(ServiceContainer container): base(container)
        {
            // The cast throws if the registered engine is not a CollapseReelsEngineV2, because
            // this class relies on its config and position helpers.
            _reelsEngine = (CollapseReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // Nodes are looked up once here, so they must already exist in the game node tree when
            // the controller is built. Each handler below reuses these references.
            _ways = _gameNode.FindById<BitmapTextNode>("ways");
            _panel_select = _gameNode.FindById("panel_select");
            _fs_panel = _gameNode.FindById("fs_panel");
            
            // Runs last so every field the handlers read is already assigned.
            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // On Init, rebuilds the free-spins panel and the block overlays from the restored
            // response.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    // The fs_panel state is named after the count of the current free-spins group,
                    // for example state "3".
                    _fs_panel.StateMachine.SwitchToState($"{_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count}");
                    _panel_select.StateMachine.SwitchToState("fsPanelOpen");

                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count < 5)
                    {
                        // Hides the items past the current count. For example, a count of 3 hides
                        // itemFs_4 and itemFs_5, and a count of 5 or more hides none.
                        for (int? i = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count + 1; i <= 5; i++)
                        {
                            _gameNode.FindById($"itemFs_{i}").StateMachine.SwitchToState("hide");
                        }
                    }
                }
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "blocks"))
                {
                    var specGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "blocks");

                    for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
                    {
                        for (var j = 0; j < _reelsEngine.InternalConfig.LineCount; j++)
                        {
                            // Rows 2 to 4 have no block overlays to restore.
                            if (j >= 2 && j <= 4) continue;
                            // A position listed in the blocks group keeps its overlay, and the
                            // first animation entity in that cell gets DrawableIndex 11. Every
                            // other position on these rows has its block_{position} overlay
                            // switched to "unvisible".
                            if (specGroup.Positions != null && specGroup.Positions.Any() && specGroup.Positions.Contains(_reelsEngine.GetPosition(i, j)))
                            {
                                var item = _reelsEngine.GetAnimationEntities(i, j).FirstOrDefault();
                                item.AddComponent("DrawableIndex", 11);
                            }
                            else
                            {
                                _gameNode.FindById($"block_{_reelsEngine.GetPosition(i, j)}").StateMachine.SwitchToState("unvisible");
                            }
                        }
                    }
                }
            };
            
            _gameStateMachine.Accelerate.Entered += () =>
            {
                // Outside free spins, or once they have finished, the counter is reset to 2187 at
                // spin start. The Stop handler later replaces this value with the count from the
                // response.
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                {
                    _ways.Text = "2187";
                }
            };

            _gameStateMachine.Stop.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "totalWaysCount"))
                {
                    // Only the first totalWaysCount group is read, and its CollectCount must have
                    // a value.
                    var ways = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "totalWaysCount").CollectCount.Value;
                    _ways.Text = ways.ToString();
                }
            };
            
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "totalWaysCount"))
                {
                    var ways = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "totalWaysCount").CollectCount.Value;
                    _ways.Text = ways.ToString();
                    // Only Init passes the count to the total-win controller. The Stop handler
                    // changes only the text.
                    TotalWinController.SetWaysCount(ways);
                }
            };
            
            _gameStateMachine.Accelerate.Entered += () =>
            {
                _gameNode.FindById("base_panel").StateMachine.SwitchToState("hide");
                // Restores the block overlays at the start of each base-game spin.
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                {
                    foreach (var line in _linesWithBlocks)
                    {
                        for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
                            var position = _reelsEngine.GetPosition(i, line);
                            _gameNode.FindById($"block_{position}").StateMachine.SwitchToState("visibleAnim");
                        }
                    }
                }

                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    // During free spins, each spin plays hideAnim on the item that matches the
                    // current group count. For example, a count of 4 animates itemFs_4 away.
                    _gameNode.FindById($"itemFs_{_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count}").StateMachine.SwitchToState("hideAnim");
                }
            };
            
            _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
            {
                // An "added" event leaves the running panel, the ways text and the blocks
                // unchanged. Any other event sets up the free-spins panel and the block overlays
                // from scratch.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added")
                {
                    _ways.Text = "2187";
                    _fs_panel.StateMachine.SwitchToState($"{_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count}");
                    _panel_select.StateMachine.SwitchToState("fsPanelOpen");

                    foreach (var line in _linesWithBlocks)
                    {
                        for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
                            var position = _reelsEngine.GetPosition(i, line);
                            _gameNode.FindById($"block_{position}").StateMachine.SwitchToState("visibleAnim");
                        }
                    }
                }
            };
            
            // Assigning EnterAction replaces any action set before. The sequence first waits
            // through an empty interval of 1000 and then restores the base-game state.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new EmptyIntervalAction(1000),
            
                new FuncIntervalAction(
                    () =>
                    {
                        _panel_select.StateMachine.SwitchToState("basePanel");
                        _ways.Text = "2187";
                        TotalWinController.SetWaysCount(2187);
                        // Shows itemFs_1 through itemFs_10 and sets the fs_panel state to "5".
                        for (int i = 1; i <= 10; i++)
                        {
                            _gameNode.FindById($"itemFs_{i}").StateMachine.SwitchToState("show");
                            _gameNode.FindById($"fs_panel").StateMachine.SwitchToState($"5");
                        }
                        
                        // Switches the block overlays back to visibleAnim for the base game.
                        foreach (var line in _linesWithBlocks)
                        {
                            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                            {
                                var position = _reelsEngine.GetPosition(i, line);
                                _gameNode.FindById($"block_{position}").StateMachine.SwitchToState("visibleAnim");
                            }
                        }
                    }, true)
            );
        }
    }
}
