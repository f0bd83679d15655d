/*
 * Shows the remaining free respin count on a reel icon. Show finds the icon that hosts the
 * counter, Set writes the number into that icon's spins_left text node, and Hide plays the hide
 * animation and clears the stored state. All three share _currentPos, _currentNode and
 * _currentValue. Show therefore has to run before Set; until it does, DrawSpinsLeft finds no node
 * and does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins
{
    internal class Game184IconRespinCounter : IRespinCounter
    {
        private readonly List<int> _skipPositions;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private Entity _currentEntity;
        private int _currentPos;
        private Node _currentNode;
        /// <summary>
        /// Last value passed to Set, with -1 meaning none. Any count of 0 or more is at least -1,
        /// so the first Set after a reset never plays the update animation.
        /// </summary>
        private int _currentValue;

        private readonly Index _drawableIndexId;
        private readonly Index _iconNodeIndexId;
        private readonly ServiceContainer _serviceContainer;

        public Game184IconRespinCounter(ServiceContainer serviceContainer, List<int> skipPositions = null)
        {
            _skipPositions = skipPositions;
            _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawableIndexId = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconNodeIndexId = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _serviceContainer = serviceContainer;
            _currentValue = -1;
        }

        /// <summary>
        /// A negative count becomes null text, so Set(-1) hands DrawSpinsLeft a null string.
        /// </summary>
        private string FormatSpinsLeft(int count) => count < 0 ? null : count.ToString();

        private void DrawSpinsLeft(string text)
        {
            var spinText = _currentNode?.FindById<TextRendererNode>("spins_left");
            if (spinText == null)
            {
                return;
            }
            
            spinText.Text = text;
        }

        public AbstractAction Set(int value, bool isInitial)
        {
            return new LazyAction(() =>
            {
                // The comparison sits inside the factory given to LazyAction, so it reads
                // _currentValue when the factory runs. The update animation plays only when the
                // count drops: with _currentValue 3, Set(2, false) animates, while Set(3, false),
                // Set(4, false) or any initial set only writes the text.
                var counterState = isInitial || value >= _currentValue || value == -1 ? null : "update";
                var text = FormatSpinsLeft(value);
                _currentValue = value;
                var setAction = new FuncIntervalAction(() => DrawSpinsLeft(text), true);
                // When the update animation plays, the text change waits for half of that state's
                // duration, so the number changes partway through the animation.
                return counterState == null || _currentNode == null ? setAction :
                    new ParallelAction(
                        new PlayIconAnimationAction(_serviceContainer, _currentPos, counterState, false, false),
                        new SequenceAction(new EmptyIntervalAction(_currentNode.GetStateDuration(counterState) / 2), setAction));
            });
        }

        public AbstractAction Show()
        {
            return new FuncIntervalAction(() =>
            {
                for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                    {
                        var pos = _reelsEngine.GetPosition(i, j);
                        if (_skipPositions != null && _skipPositions.Contains(pos))
                        {
                            continue;
                        }

                        // Only the first stopped entity at each position is examined. The scan
                        // goes by reel index, then by line, and returns at the first match, so the
                        // match with the lowest reel and line hosts the counter.
                        var e = _reelsEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                        if (e == null)
                        {
                            continue;
                        }

                        var drawableId = e.Get<int>(_drawableIndexId);
                        if (drawableId != 50)
                        {
                            continue;
                        }

                        // The scene flags and the switch to the counter state are applied only to
                        // an entity without LoadSingleScene, so a repeated Show on the same icon
                        // leaves its state alone.
                        if (!e.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                        {
                            e.AddComponent<bool>("UnloadSingleScene", true);
                            e.AddComponent<bool>("LoadSingleScene", true);
                            e.Get<Node>(_iconNodeIndexId).StateMachine.SwitchToState("counter");
                        }

                        _currentPos = pos;
                        _currentNode = e.Get<Node>(_iconNodeIndexId);
                        return;
                    }
                }
            }, true);
        }

        public AbstractAction Hide()
        {
            return new LazyAction(() =>
            {
                // Hide sets _currentPos to -1, so a second Hide returns an empty action instead of
                // replaying counterHide.
                if (_currentPos != -1)
                {
                    var res = new PlayIconAnimationAction(_serviceContainer, _currentPos, "counterHide", true, true);
                    _currentPos = -1;
                    _currentValue = -1;
                    _currentNode = null;
                    return res;
                }

                return new EmptyIntervalAction(0);
            });
        }
    }
}
