/*
 * Runs the top reel of the slot scene: four visible icon slots (iconSelect0 to iconSelect3), four
 * more above them (iconSelect4 to iconSelect7) that feed the row during a collapse, and a
 * multiplier panel with floating text. Each slot holds one icon node under its "icon" child, taken
 * from the icon resource provider and handed back to it when replaced or removed. ShowTopReel
 * fills the visible row and plays the reel-in on its own activator, setting IsReelStopped at the
 * end. The win methods then animate and remove winning icons, CollapseTopReel drops the remaining
 * holders through "step" states, and ReplaceIconsAfterCollapse rebuilds all eight slots from the
 * new data once the main reel engine reports its collapse done. Several methods return actions for
 * the caller to run instead of playing them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159TopReelComponent : IGame159TopReelComponent
    {
        /// <summary>
        /// Polled by CollapseTopReel and ReplaceIconsAfterCollapse through SlotCollapsed(), which
        /// keeps the top reel's collapse in step with the main reels.
        /// </summary>
        private readonly CollapseReelsEngineWithMegaways _reelEngine;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private ServiceContainer _container;

        /// <summary>
        /// Plays the reel-in sequence built in ShowTopReel on the game node's frame pulse,
        /// separately from whatever action the caller is running.
        /// </summary>
        private ActionActivator _activator;

        private readonly Node _gameNode;
        private Node _top_reel;
        private Node _mult_ui;
        private BitmapTextNode _Mult_txt;
        private Node _floating_mult;
        private BitmapTextNode _Mult_Change;

        /// <summary>
        /// Set to false at the start of StartCollapseStb, StopCollapseStb and ShowTopReel, and set
        /// to true only by the last step of the ShowTopReel sequence.
        /// </summary>
        private bool _isReelStopped;
        /// <summary>
        /// Used only by InitTopReel to choose placeholder icons.
        /// </summary>
        private Random _rnd = new Random();

        public bool IsReelStopped => _isReelStopped;

        /// <summary>
        /// Resolves services and scene nodes by id once. The "as" casts give null when the engine
        /// or icon provider is of another type.
        /// </summary>
        public Game159TopReelComponent(ServiceContainer container)
        {
            _container = container;

            _reelEngine =
                container.GetService<ISlotGameEngineProvider>().GameEngine as CollapseReelsEngineWithMegaways;

            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _gameNode = container.GetService<ISlotGame>().GameNode;
            _activator = new ActionActivator(_gameNode.FramePulse);

            _top_reel = _gameNode.FindById("top_reel");
            _mult_ui = _gameNode.FindById("mult_ui");
            _Mult_txt = _gameNode.FindById<BitmapTextNode>("Mult_txt");
            _floating_mult = _gameNode.FindById("floating_mult");
            _Mult_Change = _gameNode.FindById<BitmapTextNode>("Mult_Change");
        }

        /// <summary>
        /// Puts every scatter icon in the four visible slots into "collapseAnticipation", based on
        /// topReelInfo. Null info returns after clearing the stopped flag.
        /// </summary>
        public void StartCollapseStb(Game159TopReelInfo topReelInfo)
        {
            _isReelStopped = false;
            if (topReelInfo == null)
            {
                return;
            }

            var actionList = new List<AbstractAction>();

            for (int i = 0; i < 4; i++)
            {
                // IconIds holds nullable ints, and Value reads the id. Only the first four entries
                // are checked, one per visible slot.
                if (Game159Constants.SCATTER_IDS.Contains(topReelInfo.IconIds[i].Value))
                {
                    var icon = _top_reel.FindById($"iconSelect{i}").FindById("icon");
                    Node iconNode = icon.Children.First() as Node;
                    iconNode.StateMachine.SwitchToState("collapseAnticipation");
                }
            }
        }

        /// <summary>
        /// Reverses StartCollapseStb by returning visible scatter icons to "default". Unlike the
        /// start method, it skips any slot whose placeholder has no icon.
        /// </summary>
        public void StopCollapseStb(Game159TopReelInfo topReelInfo)
        {
            _isReelStopped = false;
            if (topReelInfo == null)
            {
                return;
            }

            var actionList = new List<AbstractAction>();

            for (int i = 0; i < 4; i++)
            {
                if (Game159Constants.SCATTER_IDS.Contains(topReelInfo.IconIds[i].Value))
                {
                    var icon = _top_reel.FindById($"iconSelect{i}").FindById("icon");
                    
                    if (icon.Children.Any())
                    {
                        Node iconNode = icon.Children.First() as Node;
                        iconNode.StateMachine.SwitchToState("default");
                    }
                   
                }
            }
        }

        public void SwitchMultPanel(bool show)
        {
            string stateName = show ? "active" : "default";

            _mult_ui.StateMachine.SwitchToState(stateName);
        }

        /// <summary>
        /// Plays the panel's "win" state, replacing "active" or "update". Only
        /// SwitchMultPanel(true) brings "active" back.
        /// </summary>
        public void PlayWinAnimOnMult()
        {
            string stateName = "win";
            _mult_ui.StateMachine.SwitchToState(stateName);
        }

        /// <summary>
        /// Acts at once rather than through an action. The new text shows as soon as the "update"
        /// state starts.
        /// </summary>
        public void UpdateMultOnPanel(int mult)
        {
            _mult_ui.StateMachine.SwitchToState("update");
            _Mult_txt.Text = mult.ToString();
        }

        /// <summary>
        /// The text and state change run when the returned sequence reaches them, not when it is
        /// built. The sequence then waits exactly as long as the "appear" state, so the next action
        /// starts after the text has appeared.
        /// </summary>
        public AbstractAction ShowMultFloatingText(int mult)
        {
            var actionList = new List<AbstractAction>();

            actionList.Add(new FuncIntervalAction(() =>
            {
                _Mult_Change.Text = mult.ToString();
                _floating_mult.StateMachine.SwitchToState("appear");
            }));
            actionList.Add(new EmptyIntervalAction(
                _floating_mult.StateMachine.GetStateDuration("appear")));

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Fills each visible slot with a random icon named icon_34 to icon_41, because Next's
        /// upper bound of 42 is exclusive. It adds without clearing the placeholder, so it expects
        /// empty slots.
        /// </summary>
        public void InitTopReel()
        {
            for (int i = 0; i < 4; i++)
            {
                var icon = _top_reel.FindById($"iconSelect{i}").FindById("icon");
                // The position is reset to zero so the pooled node sits at its holder's origin.
                var symnode = _iconResourceProvider.GetIconNodes($"icon_{_rnd.Next(34, 42)}").FirstOrDefault();
                symnode.TransformModel.Position = Vector2D.Zero;
                icon.AddChild(symnode);
            }
        }

        /// <summary>
        /// Only builds the action. The "reel_out" state starts when the caller runs it.
        /// </summary>
        public AbstractAction HideTopReel()
        {
            return new FuncIntervalAction(() => _top_reel.StateMachine.SwitchToState("reel_out"));
        }

        /// <summary>
        /// Swaps the new icons in right away, then starts the reel-in animation on the internal
        /// activator. It returns a shorter wait so the caller can continue while the reel is still
        /// coming in. Callers that need the end of the animation should check IsReelStopped.
        /// </summary>
        public AbstractAction ShowTopReel(Game159TopReelInfo topReelInfo)
        {
            _isReelStopped = false;
            if (topReelInfo == null)
            {
                return new EmptyIntervalAction(0);
            }

            for (int i = 0; i < 4; i++)
            {
                var icon = _top_reel.FindById($"iconSelect{i}").FindById("icon");
                var symnode = _iconResourceProvider.GetIconNodes($"icon_{topReelInfo.IconIds[i]}").FirstOrDefault();
                symnode.TransformModel.Position = Vector2D.Zero;

                // The old icon goes back to the pool before it is detached, so each slot keeps
                // exactly one child.
                if (icon.Children.Any())
                {
                    var oldSymnode = icon.Children[0] as Node;
                    _iconResourceProvider.ReturnIcon(new List<Node>() {oldSymnode});
                    icon.RemoveAllChildren();
                }
                
                icon.AddChild(symnode);
            }

            var actionList = new List<AbstractAction>();
            actionList.Add(
                new FuncIntervalAction(() => _top_reel.StateMachine.SwitchToState("reel_in")));
            // Anticipation starts 100 units before "reel_in" ends. For example, with a 900
            // duration it fires at 800, and the returned wait below is 300.
            actionList.Add(new EmptyIntervalAction(
                _top_reel.StateMachine.GetStateDuration("reel_in")-100));

            actionList.Add(new FuncIntervalAction(() =>
            {
                // The first scatter found, from left to right, gets "anticipation" and every later
                // one gets "anticipation2". For example, scatters in slots 1 and 3 play
                // "anticipation" and "anticipation2".
                bool hasAnticipationInc = false; 
                for (int i = 0; i < 4; i++)
                {
                    if (Game159Constants.SCATTER_IDS.Contains(topReelInfo.IconIds[i].Value))
                    {
                        var icon = _top_reel.FindById($"iconSelect{i}").FindById("icon");
                        Node iconNode = icon.Children[0] as Node;
                        string stateName = !hasAnticipationInc
                            ? "anticipation"
                            : "anticipation2";
                        iconNode.StateMachine.SwitchToState(stateName);
                        hasAnticipationInc = true;
                    }
                }

                _isReelStopped = true;
            }));

            // Done is hooked after Start and clears the activator's action once the sequence has
            // finished.
            _activator.Action = new SequenceAction(actionList);
            _activator.Start();
            _activator.Action.Done += () => { _activator.Action = null; };

            return new EmptyIntervalAction(
                _top_reel.StateMachine.GetStateDuration("reel_in")/3);
        }

        /// <summary>
        /// Plays "anim" and then "default" on the icon in each listed position, with all positions
        /// at once. Icons stay in place, unlike in PlayWinLinesOnTopReel.
        /// </summary>
        public AbstractAction PlaySpecWinLinesOnTopReel(Game159TopReelInfo topReelInfo)
        {
            if (topReelInfo == null || topReelInfo.WinPositions == null || !topReelInfo.WinPositions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var action = new List<AbstractAction>();
            // Each list starts with a zero-length action, so the sequence and the parallel group
            // always have at least one member.
            action.Add(new EmptyIntervalAction(0));

            var animActionPerLine = new List<AbstractAction>();
            animActionPerLine.Add(new EmptyIntervalAction(0));

            foreach (int? pos in topReelInfo.WinPositions)
            {
                var winLineAnimActions = new List<AbstractAction>();
                var placeholder = _top_reel.FindById($"iconSelect{pos}").FindById("icon");
                // The icon is looked up when the action is built, so the node animated is
                // whichever one sits in that slot at that moment.
                var icon = _top_reel.FindById($"iconSelect{pos}").FindById("icon").Children[0] as Node;

                winLineAnimActions.Add(new FuncIntervalAction(() => { icon.StateMachine.SwitchToState("anim"); }));
                winLineAnimActions.Add(new EmptyIntervalAction(icon.StateMachine.GetStateDuration("anim")));

                winLineAnimActions.Add(new FuncIntervalAction(() => { icon.StateMachine.SwitchToState("default"); }));
                animActionPerLine.Add(new SequenceAction(winLineAnimActions));
            }

            action.Add(new ParallelAction(animActionPerLine));

            return new SequenceAction(action);
        }

        /// <summary>
        /// Each value in WinLines is used as a slot index. For each one it can play "anim" (skipped
        /// when playWinlines is false), then "collapse", then detach the icon and return it to the
        /// pool. Winning slots end up empty until CollapseTopReel and ReplaceIconsAfterCollapse
        /// fill them.
        /// </summary>
        public AbstractAction PlayWinLinesOnTopReel(Game159TopReelInfo topReelInfo, bool playWinlines = true)
        {
            if (topReelInfo == null || topReelInfo.WinLines == null || !topReelInfo.WinLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var action = new List<AbstractAction>();
            action.Add(new EmptyIntervalAction(0));

            var animActionPerLine = new List<AbstractAction>();
            animActionPerLine.Add(new EmptyIntervalAction(0));

            foreach (int? line in topReelInfo.WinLines)
            {
                var winLineAnimActions = new List<AbstractAction>();
                var placeholder = _top_reel.FindById($"iconSelect{line}").FindById("icon");
                var icon = _top_reel.FindById($"iconSelect{line}").FindById("icon").Children[0] as Node;

                if (playWinlines)
                {
                    winLineAnimActions.Add(new FuncIntervalAction(() => { icon.StateMachine.SwitchToState("anim"); }));
                    winLineAnimActions.Add(new EmptyIntervalAction(icon.StateMachine.GetStateDuration("anim")));
                }

                winLineAnimActions.Add(new FuncIntervalAction(() => { icon.StateMachine.SwitchToState("collapse"); }));
                winLineAnimActions.Add(new EmptyIntervalAction(icon.StateMachine.GetStateDuration("collapse")));

                // The icon is reset to "default" before it returns to the pool, so a later
                // GetIconNodes does not receive it mid-collapse.
                winLineAnimActions.Add(new FuncIntervalAction(() =>
                {
                    placeholder.RemoveChild(icon);
                    icon.StateMachine.SwitchToState("default");
                    _iconResourceProvider.ReturnIcon(new List<Node>() {icon});
                }));
                animActionPerLine.Add(new SequenceAction(winLineAnimActions));
            }

            action.Add(new ParallelAction(animActionPerLine));

            return new SequenceAction(action);
        }

        /// <summary>
        /// Animates the fall of the surviving icons. Each non-winning holder above a win switches
        /// to "step{n}", where n is the number of winning slots below it. Holders in slots 4 to 7
        /// first load the incoming icon from newTopReelInfo for the visible slot they land in. All
        /// holders run in parallel, and the action then waits for the main engine's collapse.
        /// </summary>
        public AbstractAction CollapseTopReel(Game159TopReelInfo topReelInfo, Game159TopReelInfo newTopReelInfo)
        {
            if (topReelInfo == null || topReelInfo.WinLines == null || !topReelInfo.WinLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actionList = new List<AbstractAction>();
            var rowAnim = new List<AbstractAction>();
            rowAnim.Add(new EmptyIntervalAction(0));
            // Despite its name, this counts the winning slots seen so far, which is how far each
            // later holder drops.
            int losingLinesToCollapse = 0;
            // Counts non-winning slots below i, capped at 3. That count is the visible slot the
            // current holder lands in, so it indexes newTopReelInfo.IconIds within 0 to 3.
            int low = 0;
            for (int i = 0; i < 8; i++)
            {
                var iconAnim = new List<AbstractAction>();
                iconAnim.Add(new EmptyIntervalAction(0));

                if (topReelInfo.WinLines.Contains(i))
                {
                    losingLinesToCollapse += 1;
                    rowAnim.Add(new SequenceAction(iconAnim));
                    continue;
                }

                // Holders below the first win keep their place and only advance low.
                if (losingLinesToCollapse <= 0)
                {
                    low = low >= 3 ? 3 : low + 1;
                    rowAnim.Add(new SequenceAction(iconAnim));
                    continue;
                }

                var iconHolder = _top_reel.FindById($"iconSelect{i}");
                var placeholder = iconHolder.FindById("icon");
                // These per-iteration copies give each closure its own drop distance and target
                // slot.
                int step = losingLinesToCollapse;
                int index = low;

                if (i >= 4)
                {
                    iconAnim.Add(new FuncIntervalAction(() =>
                    {
                        // Example with wins in slots 1 and 2: slot 3 drops 2 to slot 1, slot 4
                        // loads IconIds[2] and drops to 2, slot 5 loads IconIds[3] and drops to 3,
                        // and slots 6 and 7 also use index 3 but land above the visible row.
                        var symnode = _iconResourceProvider
                            .GetIconNodes($"icon_{newTopReelInfo.IconIds[index]}")
                            .FirstOrDefault();
                        symnode.TransformModel.Position = Vector2D.Zero;

                        if (placeholder.Children.Any())
                        {
                            var oldSymnode = placeholder.Children[0] as Node;
                            _iconResourceProvider.ReturnIcon(new List<Node>() {oldSymnode});
                            placeholder.RemoveAllChildren();
                        }
                        
                        placeholder.AddChild(symnode);
                        iconHolder.StateMachine.SwitchToState($"step{step}");
                    }));
                }
                else
                {
                    iconAnim.Add(new FuncIntervalAction(() => { iconHolder.StateMachine.SwitchToState($"step{step}"); }));
                }
                
                // The wait is read now from the holder's state duration, so every holder's
                // sequence lasts as long as its own step animation.
                iconAnim.Add(new EmptyIntervalAction(iconHolder.StateMachine.GetStateDuration($"step{step}")));

                if (i >= 4)
                {
                    int iconIndex = i;
                    // Only holders that land in the visible row, at slot i - step below 4, get the
                    // scatter anticipation check and its extra 400 wait.
                    if (i - step < 4)
                    {
                        iconAnim.Add(new FuncIntervalAction(() =>
                        {
                            Node iconNode = _top_reel.FindById($"iconSelect{iconIndex}").FindById("icon").Children.Any() ? 
                                _top_reel.FindById($"iconSelect{iconIndex}").FindById("icon").Children[0] as Node : null;

                            // Scatter status is read from the node Id matching "icon_{id}", since
                            // the holder no longer maps to a slot in topReelInfo.
                            if (iconNode != null && Game159Constants.SCATTER_IDS.Any(id => iconNode.Id == $"icon_{id}"))
                            {
                                string stateName = "anticipation";
                                iconNode.StateMachine.SwitchToState(stateName);
                            }
                        }));
                        iconAnim.Add(new EmptyIntervalAction(400));
                    }
                }

                low = low >= 3 ? 3 : low + 1;

                rowAnim.Add(new SequenceAction(iconAnim));
            }

            actionList.Add(new ParallelAction(rowAnim));
            
            // Blocks the sequence until the main reel engine reports its collapse finished.
            actionList.Add(new ConditionAction(() => { return _reelEngine.SlotCollapsed(); }));
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// The step states only move holders visually, so the final layout is rebuilt here. Slots 0
        /// to 3 get newTopReelInfo's icons, slots 4 to 7 are emptied and their icons pooled, and
        /// every holder returns to "step0".
        /// </summary>
        public AbstractAction ReplaceIconsAfterCollapse(Game159TopReelInfo topReelInfo,
            Game159TopReelInfo newTopReelInfo)
        {
            if (topReelInfo == null || topReelInfo.WinLines == null || !topReelInfo.WinLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actionList = new List<AbstractAction>();
            // Waits for the engine's collapse again, so the swap can't happen while the main reels
            // are still falling.
            actionList.Add(new ConditionAction(() => { return _reelEngine.SlotCollapsed(); }));

            actionList.Add(new FuncIntervalAction(() =>
            {
                for (int i = 0; i < 4; i++)
                {
                    var iconHolder = _top_reel.FindById($"iconSelect{i}");
                    var placeholder = iconHolder.FindById("icon");
                    var symnode = _iconResourceProvider
                        .GetIconNodes($"icon_{newTopReelInfo.IconIds[i]}")
                        .FirstOrDefault();
                    symnode.TransformModel.Position = Vector2D.Zero;

                    if (placeholder.Children.Any())
                    {
                        var oldSymnode = placeholder.Children[0] as Node;
                        _iconResourceProvider.ReturnIcon(new List<Node>() {oldSymnode});
                        placeholder.RemoveAllChildren();
                    }

                    placeholder.AddChild(symnode);

                    iconHolder.StateMachine.SwitchToState("step0");
                }


                // The upper holders stay empty because CollapseTopReel loads their icons on demand
                // when it next needs them.
                for (int i = 4; i < 8; i++)
                {
                    var iconHolder = _top_reel.FindById($"iconSelect{i}");
                    var placeholder = iconHolder.FindById("icon");

                    if (placeholder.Children.Any())
                    {
                        var oldSymnode = placeholder.Children[0] as Node;
                        _iconResourceProvider.ReturnIcon(new List<Node>() {oldSymnode});
                        placeholder.RemoveAllChildren();
                    }


                    iconHolder.StateMachine.SwitchToState("step0");
                }
            }));
            return new SequenceAction(actionList);
        }
    }
}
