/*
 * Runs the wheel bonus shown on a special icon on the reels, plus the free-spin variants that
 * freeze the last reel with wheel symbols. ActivateWheelFeature swaps the stopped wheel icon's
 * node for an animated wheel scene, fills its segments, spins to the server's stop position, then
 * applies symbol replacements and returns the icon to its default look. UpdateWheelWinValue reads
 * the wheel's active "stop_N" state to find and rewrite the winning segment's text, so it relies
 * on the state left by ActivateWheelFeature. All methods return deferred actions; most entity and
 * node changes happen only when those actions run.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Wheel
{
    public class Game153WheelFeature : IconTransformProviderBase, IGame153WheelFeature
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(Game153WheelFeature));
        private readonly ServiceContainer _container;
        /// <summary>
        /// Component indexes used to read an entity's draw id and its currently attached icon node.
        /// </summary>
        private readonly Index _drawIdIndex;
        private readonly Index _iconNodeIndex;
        private readonly IReelsStateProvider _reelStateProvider;
        private readonly Game153Config _slotFeatureConfig;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game153WheelFeature(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotFeatureConfig = container.GetService<Game153Config>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _drawIdIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _reelStateProvider = container.GetService<IReelsStateProvider>();
            _iconNodeIndex = reelEngine.EntityEngine.GetComponentIndex("IconNode");
        }

        public AbstractAction ActivateWheelFeature(Game153WheelInfo wheelInfo)
        {
            // Only reel 4, row 0 is checked; a draw id below 100 is treated as not being a wheel
            // icon.
            var wheelIcon = reelEngine.GetReelStopedEntities(4, 0).FirstOrDefault();
            if (wheelIcon == null || wheelIcon.Get<int>(_drawIdIndex) < 100)
            {
                Log.Error(
                    $"Trying to activate wheel feature, but wheel icon do not exists... Geting only: {wheelIcon?.Get<int>(_drawIdIndex)}");
                return new EmptyIntervalAction(0);
            }

            // The offset is random per spin, so the same stop position lands on a different
            // segment from spin to spin.
            var rnd = new System.Random((int) System.DateTime.UtcNow.Ticks);
            var wheelConfig = _slotFeatureConfig.WheelConfig[wheelInfo.WheelType.ToLowerInvariant()];
            var offset = rnd.Next( 0,wheelConfig.Count / 2) ;
            // offset is in [0, Count/2); winDiffAbs is the segment where StopPos ends up after
            // rotating by offset, and the C# remainder keeps the sign, so negatives are wrapped.
            // Example: 12 entries, StopPos 3, offset 5 give winDiff -2 and winDiffAbs 10, and
            // PopulateWheelValues puts entry (10 + 5) % 12 = 3 on item 10, so the wheel stops on
            // entry 3.
            var winDiff = (wheelInfo.StopPos - offset) % wheelConfig.Count;
            var winDiffAbs = winDiff < 0 ? wheelConfig.Count + winDiff : winDiff;
            var icons = _iconResourceProvider.GetIconNodes($"icon_{wheelIcon.Get<int>(_drawIdIndex)}");
            var animIcon = icons?.FirstOrDefault();

            if (animIcon == null)
            {
                Log.Error($"Anim icon scene is empty, can't show wheel. ID = {wheelIcon.Get<int>(_drawIdIndex)}");
                return new EmptyIntervalAction(0);
            }

            // Resolved now, at build time, from the node returned by the icon provider; the later
            // stop state targets this same node.
            var wheelScene = animIcon.FindById("whell_control");

            List<AbstractAction> actions = new List<AbstractAction>();
            // The entity's previous icon node has its state machine restarted and is handed back
            // to the icon provider, then the animated wheel node is attached in its place.
            actions.Add(new FuncIntervalAction(() =>
            {
                var node = wheelIcon.Get<Node>(_iconNodeIndex);
                if (node != null)
                {
                    node.RestartStateMachine();
                    _iconResourceProvider.ReturnIcon(new List<Node> {node});
                }

                wheelIcon.AddComponent("IconNode", animIcon);
                wheelIcon.AddComponent("LoadSingleScene", true);
                wheelIcon.AddComponent("UnloadSingleScene", true);
            }));
            actions.Add(PopulateWheelValues(animIcon, wheelConfig, offset, wheelInfo.CoinsValue));
            actions.Add(new FuncIntervalAction(() => { reelEngine.StartAnimation(wheelIcon, "show"); }));
            actions.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(wheelIcon, "show")));
            // Enters stop_N and waits for that state's duration, so the spin finishes before the
            // pause and the replacements.
            actions.Add(new ChangeStateAndWaitDurationAction(wheelScene, $"stop_{winDiffAbs}", null, 1));
            actions.Add(new EmptyIntervalAction(1000));
            // Symbol transforms play while the wheel is still shown; hide and the switch back to
            // the default icon follow only after them.
            actions.Add(ReplaceIconsAction(wheelInfo.ReplaceSymbols));
            actions.Add(new EmptyIntervalAction(500));
            actions.Add(new FuncIntervalAction(() =>
            {
                reelEngine.StopAnimation(wheelIcon, "show");
                reelEngine.StartAnimation(wheelIcon, "hide");
            }));
            actions.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(wheelIcon, "hide")));

            actions.Add(new FuncIntervalAction( () =>
            {
                reelEngine.StopAnimation(wheelIcon, "hide");
                reelEngine.SwitchIconToDefault(wheelIcon);
            }));

            return new SequenceAction(actions);
        }

        public AbstractAction UpdateWheelWinValue(double value)
        {
            var wheelIcon = reelEngine.GetReelStopedEntities(4, 0).FirstOrDefault();
            if (wheelIcon == null || wheelIcon.Get<int>(_drawIdIndex) < 100)
            {
                Log.Error(
                    $"Trying to update wheel feature win, but wheel icon do not exists... Get only: {wheelIcon?.Get<int>(_drawIdIndex)}");
                return new EmptyIntervalAction(0);
            }

            // Reads the node attached by ActivateWheelFeature; an active state such as "stop_10"
            // gives the suffix "10", so the text of item_10 is rewritten.
            var animIcon = wheelIcon.Get<Node>(_iconNodeIndex);
            var wheelScene = animIcon.FindById("whell_control");
            var itemStep = wheelScene.StateMachine.GetActiveStates().First().Id.Split(new char[] {'_'}).LastOrDefault();
            var itemID = $"item_{itemStep}";
            var textNode = wheelScene.FindById(itemID)?.FindById<TextRendererNode>("icon_txt");

            if (textNode == null)
            {
                Log.Error($"Text node not found for item step = {itemStep}");
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() => { reelEngine.StartAnimation(wheelIcon, "show"); }));
            actions.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(wheelIcon, "show")));
            // The new value is written once the show animation has played, just before hide
            // starts.
            actions.Add(new FuncIntervalAction(() =>
            {
                textNode.Text = NumberFormatter.FormatLongCoins1K(value);
            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                reelEngine.StopAnimation(wheelIcon, "show");
                reelEngine.StartAnimation(wheelIcon, "hide");
            }));
            actions.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(wheelIcon, "hide")));

            return new SequenceAction(actions);
        }

        public AbstractAction ShowWheelOnFreezedReel(string fsType)
        {
            // Each free-spin type picks the base id of its frozen-reel symbols; unknown types keep
            // 1500.
            var iconId = 1500;
            switch (fsType)
            {
                case "freeBig0":
                    iconId = 1500; 
                    break;
                case "freeBig1":
                    iconId = 1600;
                    break;
                case "freeBig2":
                    iconId = 1700;
                    break;
                case "freeBig3":
                    iconId = 1800;
                    break;
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            // The frozen reel is always the last one; row n gets base id + n, e.g. freeBig2 gives
            // 1700, 1701, 1702 on a three-row reel.
            int reel = (int)reelEngine.ReelConfig.ReelCount - 1;

            // The null check happens when the action is built; the model and win tapes are updated
            // only if view reels existed then, while the entity draw ids below are always
            // rewritten.
            if (_reelStateProvider.ReelsState.ViewReels != null)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    for (var line = 0; line < _reelStateProvider.ReelsState.ViewReels[reel].Count; line++)
                    {
                        _reelStateProvider.ReelsState.ViewReels[reel][line] = iconId + line;
                    }
                }));

                // The win tapes get the updated row ids so later reel handling sees the same
                // symbols as the model.
                actions.Add(new FuncIntervalAction(() =>
                    reelEngine.IconsEnumerator.SetWinTapes(reel, _reelStateProvider.ReelsState.ViewReels[reel])));
            }
            
            actions.Add(new FuncIntervalAction(() =>
            {
                for (var line = 0; line < reelEngine.ReelConfig.LineCount; line++)
                {
                    var icons = reelEngine.GetReelStopedEntities(reel, line);
                    foreach (var icon in icons)
                    {
                        icon.AddComponent("DrawableIndex", iconId + line);
                    }
                }
            }));

            return new SequenceAction(actions);
        }


        public AbstractAction ReplaceIconsAction(Game153ReplaceSymbol replaceSymbol)
        {
            // With no positions there is neither sound nor transform.
            if (replaceSymbol?.PositionsToReplace == null || replaceSymbol.PositionsToReplace.Count == 0)
                return new EmptyIntervalAction(0);

            List<AbstractAction> parallelActions = new List<AbstractAction>();
            List<AbstractAction> allActions = new List<AbstractAction>();
            for (var index = 0; index < replaceSymbol.PositionsToReplace.Count; index++)
            {
                var pos = replaceSymbol.PositionsToReplace[index];
                // Values are matched to positions by index, so IconValues must be at least as long
                // as PositionsToReplace; a missing IconValues list gives each icon the text "0".
                var value = replaceSymbol.IconValues?[index];

                List<AbstractAction> actions = new List<AbstractAction>();
                actions.Add(CreateHoverTransformationIcon(pos, replaceSymbol.NewSymbolId, value.GetValueOrDefault().ToString(),
                    null, "show", "hide", null, true));
                parallelActions.Add(new SequenceAction(actions));
            }

            // All positions transform at once, between starting and stopping the transform sound.
            allActions.Add(new PlaySoundActionByName(_container, "transform"));
            allActions.Add(new ParallelAction(parallelActions));
            allActions.Add(new StopSoundByNameAction(_container, "transform"));
            return new SequenceAction(allActions);
        }

        /// <summary>
        /// winDiff receives the random offset from ActivateWheelFeature, which rotates the config
        /// entries across the scene's items.
        /// </summary>
        public AbstractAction PopulateWheelValues(Node wheelScene, List<string> wheelConfig, int winDiff, double coinsValue)
        {
            if (wheelScene == null)
            {
                Log.Error("Trying to populate wheel values, but wheel node do not exists...");
                return new EmptyIntervalAction(0);
            }
            
            List<AbstractAction> actions = new List<AbstractAction>();
            
            actions.Add(new FuncIntervalAction(() =>
            {
                // Always fills items 0 to 11; the modulo lets a shorter config repeat, e.g. 6
                // entries with offset 2 put entry 0 on items 4 and 10.
                for (var i = 0; i < 12; i++)
                {
                    var symbol = wheelConfig[(i +winDiff) % wheelConfig.Count];
                    var sceneItems = wheelScene.FindAllById<Node>("item_" + i);
                    foreach (var sceneItem in sceneItems)
                    {
                        // A segment's state is switched only inside this loop, so an item with no
                        // icon_txt child keeps its previous symbol state.
                        var subItems = sceneItem.FindAllById<TextRendererNode>("icon_txt");
                        foreach (var subItem in subItems)
                        {
                            if (subItem == null)
                            {
                                Log.Error("Error, field text not found: " + i);
                                continue;
                            }
                        
                            // A coin value of zero or below leaves the segment text blank.
                            subItem.Text = coinsValue > 0 ? NumberFormatter.FormatLongCoins1K(coinsValue) : string.Empty;
                            sceneItem.StateMachine.SwitchToState(symbol);
                        }
                        
                    }
                }
            }));
            
            return new SequenceAction(actions);
        }
    }
}
