/*
 * Plays a jackpot celebration over the reel icons that carry a given marker, splitting the spin's
 * total jackpot win evenly across those icons and repeats. GetJackpotAction first builds one popup
 * scene per marked icon and stores it in a shared dictionary keyed by icon. It then returns a
 * sequence in three steps: lift and signal the icons, run a SceneEmitter that starts from a source
 * node and drives per-icon win animations, then restore the icons and tear down the popups and the
 * emitter. CreateJackpotScenes fills the popup dictionary, JackpotAnimationOnPosition reads it
 * while the sequence runs, and RemoveJackpotScenes empties it. A sequence should therefore finish
 * before the next one is built.
 */
using System;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Common.Util;
using Pulse;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.JackpotActionProviders
{
    public class Game33JackpotAnimationProvider: JackpotAnimationProvider
    {
        private readonly CollapseAnimationBasedGameEngine _gameEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;

        private readonly string _marker;
        private readonly string _featureSceneName;
        private readonly string _popupSceneName;
        private readonly int _repeatTimes;
        private readonly int _sceneFlyDuration;
        private readonly int _sceneLifeDuration;
        private readonly string _featureStateControlName;

        private readonly Node _sourceNode;
        private readonly Node _root;
        /// <summary>
        /// Maps each marked icon node to the popup scene created for it; cleared at the start of
        /// every GetJackpotAction call and again after its sequence ends.
        /// </summary>
        private readonly Dictionary<Node, Node> _iconJackpotScenes;

        /// <summary>
        /// The source node is looked up by id once here, under the game node, so it must already
        /// exist when the provider is built.
        /// </summary>
        public Game33JackpotAnimationProvider(ServiceContainer container, string marker, string featureSceneName, string popupSceneName, string sourceNodeId, 
            int repeatTimes, int sceneFlyDuration, int sceneLifeDuration, string featureStateControlName)
        :base(container)
        {
            _gameEngine = (CollapseAnimationBasedGameEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _marker = marker;
            _featureSceneName = featureSceneName;
            _popupSceneName = popupSceneName;
            _repeatTimes = repeatTimes;
            _sceneFlyDuration = sceneFlyDuration;
            _sceneLifeDuration = sceneLifeDuration;
            _featureStateControlName = featureStateControlName;
            _sourceNode = _root.FindById(sourceNodeId);
            _iconJackpotScenes = new Dictionary<Node, Node>();
        }

        public override AbstractAction GetJackpotAction(SpinResponse response, SpecialSymbolGroup jackpotSymbol)
        {
            var symbols = GetSymbolsByMarker(response, _marker);
            // Each position receives the same share on every repeat: for example a total win of
            // 600 over 3 marked positions with 2 repeats gives 600 / (3 * 2) = 100 per animation.
            var partialWin = Math.Round(jackpotSymbol.TotalJackPotWin.GetValueOrDefault() / (symbols.SelectMany(s => s.Positions).Count() * _repeatTimes));
            // Keys are the icon nodes at the marked positions; each value is a deferred action
            // that shows the share on that icon's popup. Every position must resolve to a
            // different icon node, as ToDictionary throws on a repeated key.
            var icons = symbols.SelectMany(s => s.Positions).Select(p =>
                new KeyValuePair<Node, AbstractAction>(_gameEngine.GetIconByPosition(p.GetValueOrDefault()),
                    new FuncIntervalAction(() => JackpotAnimationOnPosition(p.GetValueOrDefault(), partialWin)))).ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);

            // Popups are created now, before the sequence plays, so their win text stays blank
            // until JackpotAnimationOnPosition fills it.
            CreateJackpotScenes(icons.Select(i => i.Key));
            
            // Both values scale with the repeat count: with 3 icons and 2 repeats the feature
            // scene life is 6 and the interval is 3000.
            var featureSceneLifeDuration = icons.Count * _repeatTimes;
            var animInterval = _repeatTimes * 1500;
            // Needs a node with id "character" whose state machine has a state "bam_0"; that
            // state's enter action is passed to the emitter.
            var enterBamAction = ((AbstractState)_root.FindById("character").StateMachine).FindStateById("bam_0");
            var _featureSceneEmitter = new SceneEmitter(Container, _sourceNode, icons.Select(i => i.Key).ToList(), icons, featureSceneLifeDuration, animInterval,
                    _sceneFlyDuration, _sceneLifeDuration, BuildFeatureScene, _featureStateControlName, enterBamAction.EnterAction);

            // Every icon is restored to this one draw order at the end, so icons that started with
            // different orders all end up sharing the first icon's value. With no icons the
            // default draw order is taken and never applied.
            var originalDrawOrder = icons.Keys.Select(k => k.DrawOrder).FirstOrDefault();

            return new SequenceAction(new FuncIntervalAction(() =>
                        {
                            // The marked icons are raised to draw order 10000 and switched to
                            // their "jackpot" state before the emitter action starts.
                            symbols.SelectMany(s => s.Positions).ForEach(p => _gameEngine.SetIconDrawOrder(p.GetValueOrDefault(), 10000));
                            icons.ForEach(i => i.Key.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
                        }),
                        _featureSceneEmitter.EmitAction,
                        new FuncIntervalAction(() =>
                        {
                            // Runs only after the emitter action has finished: icons go back to
                            // "default", popups are removed and the emitter is disposed, so a
                            // later call always builds a new emitter.
                            icons.ForEach(i => i.Key.StateMachine.SendEvent(new ParamEvent<string>("default")));
                            symbols.SelectMany(s => s.Positions).ForEach(
                                p => _gameEngine.SetIconDrawOrder(p.GetValueOrDefault(), originalDrawOrder));
                            RemoveJackpotScenes();
                            _featureSceneEmitter.Dispose();
                        })
                );
        }

        private void RemoveJackpotScenes()
        {
            // Popups are detached from the root before being deactivated and disposed, and the
            // dictionary is then cleared so no icon keys carry over to the next call.
            _iconJackpotScenes.Select(i => i.Value).ForEach(node => _root.RemoveChild(node));
            _iconJackpotScenes.ForEach(scene =>
            {
                scene.Value.Active = false;
                scene.Value.Dispose();
            });
            _iconJackpotScenes.Clear();
        }

        private void CreateJackpotScenes(IEnumerable<Node> icons)
        {
            _iconJackpotScenes.Clear();
            foreach (var icon in icons)
            {
                var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_popupSceneName);
                _root.AddChild(scene);
                // Int32.MaxValue keeps each popup above the marked icons, which are raised only to
                // 10000.
                scene.DrawOrder = Int32.MaxValue;
                // The popup is a child of the root, so the icon's world position is converted to a
                // position relative to the root.
                scene.TransformModel.Position = icon.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
                scene.FindById<BitmapTextNode>("win").Text = string.Empty;
                _iconJackpotScenes.Add(icon, scene);
            }
        }

        /// <summary>
        /// The icon is looked up again when the action runs; if the node at that position is not a
        /// popup key, nothing is shown.
        /// </summary>
        private void JackpotAnimationOnPosition(int position, double win)
        {
            var iconROR = _gameEngine.GetIconByPosition(position);
            if (_iconJackpotScenes.ContainsKey(iconROR))
            {
                _iconJackpotScenes[iconROR].FindById<BitmapTextNode>("win").Text = NumberFormatter.Format(win);
                _iconJackpotScenes[iconROR].StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Groups are filtered lazily, so every enumeration of the result re-runs the filter on the
        /// response; a response with no groups yields an empty sequence.
        /// </summary>
        private IEnumerable<SpecialSymbolGroup> GetSymbolsByMarker(SpinResponse response, string marker)
        {
            return response.SpecialSymbolGroups == null
                ? Enumerable.Empty<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(group => @group.Type == marker);
        }

        private Node BuildFeatureScene()
        {
            return _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_featureSceneName);
        }
    }
}
