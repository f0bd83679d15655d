/*
 * Builds the jackpot sequence for marked symbols, in which the marked icons play a jackpot state,
 * a feature scene is emitted toward them, and a popup on each icon shows its share of the win.
 * GetJackpotAction finds the marked positions, creates one popup per icon in _iconJackpotScenes
 * and returns a three-step sequence. The first step raises the icons above the reels and
 * configures _featureSceneEmitter. The second step plays the emission, which can run a per-icon
 * action that writes that icon's popup label. The last step puts the icons back, then tears down
 * the popups and the emitter, so each built sequence should run to its end before the next one is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.JackpotActionProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Utils;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game33
{
    public class Game33JackpotAnimationProvider : JackpotAnimationProvider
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
        /// <summary>
        /// Resolved once in the constructor from sourceNodeId under the game node, and passed to
        /// the emitter as the origin of every emitted scene.
        /// </summary>
        private readonly Node _sourceNode;
        private readonly Node _root;
        /// <summary>
        /// Maps each marked icon node to the popup created over it, and is filled by
        /// CreateJackpotScenes, read by JackpotAnimationOnPosition and emptied by
        /// RemoveJackpotScenes.
        /// </summary>
        private readonly Dictionary<Node, Node> _iconJackpotScenes;
        private readonly SceneEmitter _featureSceneEmitter;

        public Game33JackpotAnimationProvider(ServiceContainer container,
                                              string marker, 
                                              string featureSceneName, 
                                              string popupSceneName, 
                                              string sourceNodeId,
                                              int repeatTimes,
                                              int sceneFlyDuration, 
                                              int sceneLifeDuration,
                                              string featureStateControlName) : base(container)
        {
            _gameEngine = (CollapseAnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<ISlotGame>().GameNode;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _marker = marker;
            _featureSceneName = featureSceneName;
            _popupSceneName = popupSceneName;
            _repeatTimes = repeatTimes;
            _sceneFlyDuration = sceneFlyDuration;
            _sceneLifeDuration = sceneLifeDuration;
            _featureStateControlName = featureStateControlName;
            _sourceNode = container.GetService<ISlotGame>().GameNode.FindById(sourceNodeId);
            _iconJackpotScenes = new Dictionary<Node, Node>();
            // BuildFeatureScene is passed as a factory, so the emitter loads a fresh copy of the
            // feature scene whenever it asks for one rather than sharing a single node.
            _featureSceneEmitter = new SceneEmitter(Container, BuildFeatureScene);
        }

        public override AbstractAction GetJackpotAction(ISpinResponse response, SpecialSymbolGroup jackpotSymbol)
        {
            IEnumerable<SpecialSymbolGroup> symbols = GetSymbolsByMarker(response, _marker);
            // When there are no marked groups, or no groups at all, the count is zero and the
            // method returns a zero-length action with no popups created.
            int positionCount = symbols.SelectMany(s => s.Positions).Count();
            if (positionCount == 0)
            {
                return new EmptyIntervalAction(0);
            }
            // Each position is credited once per repeat, so the total is divided by positions
            // times _repeatTimes and rounded to a whole number. For example, a win of 900 on 3
            // positions with _repeatTimes 2 gives 150 per label update.
            double partialWin = Math.Round(jackpotSymbol.TotalJackPotWin.GetValueOrDefault() / 
                (positionCount * _repeatTimes));

            // Each position becomes an icon key with a deferred action that credits partialWin to
            // that icon's popup. ToDictionary throws if two positions resolve to the same icon
            // node, so every marked position must map to its own icon.
            Dictionary<Node, AbstractAction> icons = symbols
                .SelectMany(s => s.Positions)
                .Select(p => new KeyValuePair<Node, AbstractAction>(_gameEngine.GetIconByPosition(p.GetValueOrDefault()),
                    new FuncIntervalAction(() => JackpotAnimationOnPosition(p.GetValueOrDefault(), partialWin), true)))
                .ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);

            CreateJackpotScenes(icons.Select(i => i.Key));

            // Only the first icon's draw order is saved, and every icon is later restored to it,
            // so all marked icons are assumed to share one draw order.
            int originalDrawOrder = icons.FirstOrDefault().Key.DrawOrder;

            return new SequenceAction(
                new FuncIntervalAction(() => {
                    // A draw order of 10000 lifts the marked icons above the other reel icons
                    // while they animate, and the popups at int.MaxValue still stay above them.
                    symbols.SelectMany(s => s.Positions).ForEach(p => _gameEngine.SetIconDrawOrder(p.GetValueOrDefault(), 10000));

                    icons.ForEach(i => {
                        i.Key.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
                    });

                    // With 3 icons and _repeatTimes 2 the emitter gets 6 emissions and a total
                    // delay of 2 * 1500 = 3000.
                    int repeatTimes = icons.Count * _repeatTimes;
                    int totalDelay = _repeatTimes * 1500;
                    // Requires a node with id "character" under the root whose state machine has a
                    // "bam_0" state, because its enter action is handed to the emitter and a
                    // missing node or state fails here.
                    AbstractState enterState = _root.FindById("character").StateMachine.FindStateById("bam_0");

                    _featureSceneEmitter.Update(_sourceNode, icons.Select(i => i.Key).ToList(), icons, null, 
                        repeatTimes, totalDelay, _sceneFlyDuration, _sceneLifeDuration, 
                        _featureStateControlName, enterState.EnterAction);
                }, true),
                _featureSceneEmitter.EmitAction,
                new FuncIntervalAction(() => {
                    icons.ForEach(i => {
                        i.Key.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    });

                    symbols
                        .SelectMany(s => s.Positions)
                        .ForEach(p => _gameEngine.SetIconDrawOrder(p.GetValueOrDefault(), originalDrawOrder));
                    // Popups are removed before the emitter is disposed, after the icons have been
                    // sent back to "default" and their draw order restored.
                    RemoveJackpotScenes();
                    _featureSceneEmitter.Dispose();
                }, true)); 
        }


        private void RemoveJackpotScenes()
        {
            // Each popup is first detached from the root, then deactivated and disposed, and the
            // map is cleared so the next jackpot starts empty.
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
            // Clearing only drops the map entries, so this relies on RemoveJackpotScenes having
            // run at the end of the previous sequence.
            _iconJackpotScenes.Clear();

            foreach (var icon in icons)
            {
                Node Jackpot = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_popupSceneName);
                _root.AddChild(Jackpot);
                // int.MaxValue keeps the popup above everything under the root, including icons
                // raised to 10000.
                Jackpot.DrawOrder = int.MaxValue;
                // The popup is a child of the root, so its local position is the icon's world
                // position minus the root's, which places it over the icon.
                Jackpot.TransformModel.Position = icon.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
                // The label starts blank and stays that way until the first credit for that icon
                // arrives.
                Jackpot.FindById<BitmapTextNode>("win").Text = string.Empty;
                _iconJackpotScenes.Add(icon, Jackpot);
            }
        }

        private void JackpotAnimationOnPosition(int position, double win)
        {
            // The icon is looked up again from the position, and positions without a popup are
            // ignored.
            Node iconScene = _gameEngine.GetIconByPosition(position);

            if (_iconJackpotScenes.ContainsKey(iconScene))
            {
                // Each call overwrites the label with the same partialWin formatted to two
                // decimals, so repeats replay the animation rather than add up.
                _iconJackpotScenes[iconScene].FindById<BitmapTextNode>("win").Text = Solrivex.Common.Util.NumberFormatter.Format(win, 2);
                _iconJackpotScenes[iconScene].StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        private IEnumerable<SpecialSymbolGroup> GetSymbolsByMarker(ISpinResponse response, string marker)
        {
            // Null groups yield an empty sequence. Otherwise the lazy filter is enumerated anew on
            // every use and keeps only groups whose Type equals the marker exactly.
            return response.SpecialSymbolGroups is null 
              ? Enumerable.Empty<SpecialSymbolGroup>() 
              : response.SpecialSymbolGroups.Where(group => group.Type == marker);
        }

        private Node BuildFeatureScene() =>
            _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_featureSceneName);
    }
}
