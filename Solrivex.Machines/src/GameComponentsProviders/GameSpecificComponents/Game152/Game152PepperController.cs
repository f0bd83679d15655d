/*
 * Builds the timed action sequences for the pepper-dish bonus. They highlight winning reel icons,
 * fly value scenes from those icons into numbered holders on a dish, show or hide numbered pepper
 * nodes, and refresh a collected-amount text. The constructor resolves the game node, reel engine,
 * sound model and content provider from the service container, then blanks the amount text. The
 * action returned by EnableFeatureNodes must have run before CloseGame, RemovePeppers or
 * EatPeppers is called, because those methods read state durations from the feature nodes while
 * building; DisableFeatureNodes tears the nodes down again. _currentAmount is shared by
 * UpdateCollectValue, EnableFeatureTexts and DisableFeatureTexts, so the amount's "anim" pulse
 * plays only when the shown value changes.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Network;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Extends FlyActionHelper, whose FlyAnimation, GetIconCenterPossitionOffset and
    /// GetDestinationMovingScenePosition move the prize scenes built in CollectFromIcon.
    /// </summary>
    class Game152PepperController : FlyActionHelper, IGame152PepperController
    {
        protected readonly ServiceContainer _container;

        /// <summary>
        /// Obtained with an "as" cast, so it is null when the registered icon provider is not the
        /// multi-scene kind; it is passed on unchanged to ReplaceEntityId in CollectPeppers.
        /// </summary>
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;

        protected readonly IReelSoundModel _reelsSoundModel;

        private readonly Node _root;

        /// <summary>
        /// Parent of every "value_txt" bitmap text that shows the collected amount.
        /// </summary>
        private readonly Node _valeTextNode;

        /// <summary>
        /// Dish node holding the "pepper_N" nodes (N from 1 to 16) and the dish states "collect",
        /// "reset" and "default".
        /// </summary>
        private readonly Node _dish;

        //Feature nodes
        private Node _featureCollect;
        private Node _featureReset;
        private Node _featureClose;

        /// <summary>
        /// Base number of peppers on the dish; each method adds its supplied count to this and caps
        /// the sum at 16.
        /// </summary>
        private int defaultPeppersCount = 2;

        protected readonly ReelsEngine _reelEngine;
        readonly ISlotContentManagerProvider _slotContentManagerProvider;

        /// <summary>
        /// Each content manager is loaded by InitializeNode into one feature node: collect, reset
        /// or close.
        /// </summary>
        private readonly IHierarchicContentManager _collectFeatureContentManager;
        private readonly IHierarchicContentManager _resetFeatureContentManager;
        private readonly IHierarchicContentManager _closeFeatureContentManager;
        /// <summary>
        /// Last amount written to the value text. A new amount that differs from it triggers the
        /// "anim" pulse in UpdateCollectValue.
        /// </summary>
        private double _currentAmount = 0;

        public Game152PepperController(ServiceContainer container, IHierarchicContentManager collectContentManager, IHierarchicContentManager resetContentManager, IHierarchicContentManager closeContentManager) : base(container)
        {
            _container = container;

            // Resolves every dependency once, here in the constructor, so the builder methods
            // below only read fields.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
            _root = _container.GetService<ISlotGame>().GameNode;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // Direct cast, so construction throws InvalidCastException if the registered engine is
            // not a ReelsEngine.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _valeTextNode = _root.FindById("value");
            // Puts the value display into its "show" state at construction, before any amount is
            // known.
            _valeTextNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
            _dish = _root.FindById("plate_peppers");

            _collectFeatureContentManager = collectContentManager;
            _resetFeatureContentManager = resetContentManager;
            _closeFeatureContentManager = closeContentManager;

            // Draw order 100000 sits one above the 99999 given to feature nodes and to overflow
            // fly scenes, and below the 100001+ order of normal fly scenes.
            _dish.DrawOrder = 100000;
            // Blanks every value text until EnableFeatureTexts or UpdateCollectValue writes an
            // amount.
            var ss = _valeTextNode.FindAllById<BitmapTextNode>("value_txt");
            if (ss != null && ss.Any())
            {
                foreach (var component in ss)
                    component.Text = "";
            }
        }

        /// <summary>
        /// Loads the "scene.scene" aspect from the given content manager, initializes it, hides it
        /// and attaches it to the parent, or to the game root when no parent is given. The node
        /// becomes visible only when a feature sequence sets Visible.
        /// </summary>
        private Node InitializeNode(IHierarchicContentManager contentManager, BaseNode parent = null)
        {
            var featureNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(contentManager, "scene.scene");
            featureNode.Initialize();

            featureNode.Visible = false;

            if(parent != null)
                parent.AddChild(featureNode);
            else
                _container.GetService<ISlotGame>().GameNode.AddChild(featureNode);

            // 99999 keeps feature nodes one step below the dish's 100000.
            featureNode.DrawOrder = 99999;
            return featureNode;
        }

        /// <summary>
        /// Node creation is deferred until the returned action runs. The null checks make repeated
        /// runs reuse the existing nodes instead of adding duplicates.
        /// </summary>
        public AbstractAction EnableFeatureNodes()
        {
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    if (_featureCollect == null)
                        _featureCollect = InitializeNode(_collectFeatureContentManager, _dish.FindById("holder_character"));

                    if(_featureReset == null)
                        _featureReset = InitializeNode(_resetFeatureContentManager, _dish.FindById("holder_character"));

                    if (_featureClose == null)
                        _featureClose = InitializeNode(_closeFeatureContentManager, null);
                })
            };

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Detaches, deinitializes and clears each feature node, so a later EnableFeatureNodes run
        /// builds fresh ones; the null checks make a second run do nothing.
        /// </summary>
        public AbstractAction DisableFeatureNodes()
        {
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    if (_featureCollect != null)
                    {
                        // The null-conditional skips a node that already has no parent but still
                        // deinitializes it.
                        _featureCollect.Parent?.RemoveChild(_featureCollect);
                        _featureCollect.Deinitialize();
                        _featureCollect = null;
                    }

                    if (_featureReset != null)
                    {
                        _featureReset.Parent?.RemoveChild(_featureReset);
                        _featureReset.Deinitialize();
                        _featureReset = null;
                    }

                    if (_featureClose != null)
                    {
                        _featureClose.Parent?.RemoveChild(_featureClose);
                        _featureClose.Deinitialize();
                        _featureClose = null;
                    }
                })
            };

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Shows the TotalJackPotWin of the first group only, with null taken as 0. A null or empty
        /// list yields an empty action and leaves the text and _currentAmount unchanged.
        /// </summary>
        private AbstractAction UpdateCollectValue(List<SpecialSymbolGroup> groupsCollect)
        {
            if (groupsCollect == null || !groupsCollect.Any())
                return new EmptyIntervalAction();

            //Settings animation
            var settingsAction = new List<AbstractAction>();

            settingsAction.Add(new EmptyIntervalAction());

            // Text nodes and the amount are read when the step executes, not when the sequence is
            // built, so each run sees the current _currentAmount.
            settingsAction.Add(new FuncIntervalAction(() =>
            {
                var nodes = _valeTextNode.FindAllById<BitmapTextNode>("value_txt");

                // Example: with _currentAmount at 500 and a first-group total of 750, "anim" is
                // sent and _currentAmount becomes 750; a second run with 750 only rewrites the
                // text.
                if (_currentAmount != (groupsCollect.FirstOrDefault().TotalJackPotWin ?? 0))
                {
                    _valeTextNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    _currentAmount = groupsCollect.FirstOrDefault().TotalJackPotWin ?? 0;
                }

                if (nodes != null && nodes.Any())
                {
                    // Every node with id "value_txt" gets the same formatted amount.
                    foreach (var component in nodes)
                        component.Text = NumberFormatter.FormatLongCoins1K(groupsCollect.FirstOrDefault().TotalJackPotWin ?? 0);
                }
            }));

            return new SequenceAction(settingsAction);
        }

        /// <summary>
        /// Highlights the stopped icon on reel index 4 at the given line. It then plays the close
        /// node's "show" and "anim" states, waiting each state's enter-action duration, and finally
        /// returns the node to "default" and hides it. _featureClose must already exist when this
        /// is called.
        /// </summary>
        public AbstractAction CloseGame(int lineIndex)
        {
            var action = new List<AbstractAction>();
            action.Add(new EmptyIntervalAction());

            // Durations are read now, at build time, so later changes to these states do not
            // affect the waits.
            var showAction = _featureClose.FindById("closed").StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction;
            var animAction = _featureClose.FindById("closed").StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction;

            var entity = _reelEngine.GetReelStopedEntities(4, lineIndex).FirstOrDefault();
            // Anticipation pattern shared with the other methods: start the icon's "anticipation"
            // animation, wait its duration, then stop it before the feature node appears.
            action.Add(
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(entity, "anticipation");
                    }),
                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anticipation")),
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(entity, "anticipation");
                    })
                )
            );

            action.Add(new FuncIntervalAction(() =>
            {
                _featureClose.Visible = true;
                _featureClose.FindById("closed").StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));

            action.Add(new EmptyIntervalAction(showAction.Duration));

            action.Add(new FuncIntervalAction(() =>
            {
                _featureClose.Visible = true;
                _featureClose.FindById("closed").StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));

            action.Add(new EmptyIntervalAction(animAction.Duration));

            action.Add(new FuncIntervalAction(() =>
            {
                _featureClose.FindById("closed").StateMachine.SendEvent(new ParamEvent<string>("default"));
                _featureClose.Visible = false;
            }));

            return new SequenceAction(action);
        }

        /// <summary>
        /// Plays the reset feature, then hides the peppers above the new count. resPeppers is 2
        /// plus pepperAfterReset, capped at 16. Example: pepperAfterReset 5 gives 7, and the loop
        /// hides pepper_16 down to pepper_8.
        /// </summary>
        public AbstractAction RemovePeppers(SpecialSymbolGroup winGroup, int pepperCount, int pepperAfterReset, List<SpecialSymbolGroup> groupsReset)
        {
            var resPeppers = defaultPeppersCount + pepperAfterReset;
            resPeppers = resPeppers > 16 ? 16 : resPeppers;

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            // The wait after "anim" uses the reset node's "animToReset" state duration, and the
            // dish's "reset" state sets the total reset time.
            var showAction = _featureReset.FindById("reset").StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction;
            var animAction = _featureReset.FindById("reset").StateMachine.FindStateById("animToReset").EnterAction as AbstractIntervalAction;
            var replaceAction = _dish.StateMachine.FindStateById("reset").EnterAction as AbstractIntervalAction;


            // Uses the group's first position; a null first entry or an empty list falls back to
            // position 0. Reel and line come from the engine helpers.
            var entity = _reelEngine.GetReelStopedEntities(_reelEngine.GetReelByPosition(winGroup.Positions.FirstOrDefault() ?? 0), _reelEngine.GetLineByPosition(winGroup.Positions.FirstOrDefault() ?? 0)).FirstOrDefault();
            actions.Add(
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(entity, "anticipation");
                    }),
                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anticipation")),
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(entity, "anticipation");
                    })
                )
            );

            actions.Add(new FuncIntervalAction(() =>
            {
                _featureReset.Visible = true;
                _featureReset.FindById("reset").StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));

            actions.Add(new EmptyIntervalAction(showAction.Duration));
            actions.Add(new FuncIntervalAction(() =>
            {
                // The reset node's animation and the dish's reset start in the same step, so they
                // play together.
                _featureReset.FindById("reset").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                _dish.StateMachine.SendEvent(new ParamEvent<string>("reset"));
            }));
            actions.Add(new EmptyIntervalAction(animAction.Duration));
            actions.Add(new FuncIntervalAction(() =>
            {
                // Peppers are hidden after the reset node's animation time, partway through the
                // dish's reset state.
                for (int i = 16; i > resPeppers; i--)
                {
                    _dish.FindById("pepper_" + i).StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
            }));
            // Waits the rest of the dish reset. Example: dish reset 1500 ms and animToReset 600 ms
            // give a 600 ms wait before hiding, then 900 ms more before "default".
            actions.Add(new EmptyIntervalAction(replaceAction.Duration - animAction.Duration));
            actions.Add(new FuncIntervalAction(() =>
            {
                _dish.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                _featureReset.FindById("reset").StateMachine.SendEvent(new ParamEvent<string>("default"));
                _featureReset.Visible = false;
            }));

            // The amount display is refreshed from the reset groups only after the reset node is
            // hidden again.
            actions.Add(UpdateCollectValue(groupsReset));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Collect counterpart of RemovePeppers. The wait after "anim" uses the dish's "collect"
        /// state duration, then the dish and the collect node both return to "default" and the
        /// collect node is hidden.
        /// </summary>
        public AbstractAction EatPeppers(SpecialSymbolGroup winGroup, int pepperCount)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var showAction = _featureCollect.FindById("collect").StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction;
            var animAction = _featureCollect.FindById("collect").StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction;
            var collectAction = _dish.StateMachine.FindStateById("collect").EnterAction as AbstractIntervalAction;

            var entity = _reelEngine.GetReelStopedEntities(_reelEngine.GetReelByPosition(winGroup.Positions.FirstOrDefault() ?? 0), _reelEngine.GetLineByPosition(winGroup.Positions.FirstOrDefault() ?? 0)).FirstOrDefault();
            actions.Add(
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(entity, "anticipation");
                    }),
                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anticipation")),
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(entity, "anticipation");
                    })
                )
            );

            actions.Add(new FuncIntervalAction(() =>
            {
                _featureCollect.Visible = true;
                _featureCollect.FindById("collect").StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));

            actions.Add(new EmptyIntervalAction(showAction.Duration));
            actions.Add(new FuncIntervalAction(() =>
            {
                _featureCollect.FindById("collect").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                _dish.StateMachine.SendEvent(new ParamEvent<string>("collect"));
            }));
            actions.Add(new EmptyIntervalAction(collectAction.Duration));
            actions.Add(new FuncIntervalAction(() =>
            {
                _dish.StateMachine.SendEvent(new ParamEvent<string>("default"));

                _featureCollect.FindById("collect").StateMachine.SendEvent(new ParamEvent<string>("default"));
                _featureCollect.Visible = false;
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Flies one value scene per pay group from its icon to the next free pepper holder, then
        /// shows the final pepper set and amount. The caller's payGroups list is reordered in place
        /// by the sort below.
        /// </summary>
        public AbstractAction CollectPeppers(List<SpecialSymbolGroup> payGroups, List<SpecialSymbolGroup> groupsCollect, int pepperCount)
        {
            // Puts the "fade_static_icons" node back into its "default" state as soon as the
            // method is called, not when the action runs.
            _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));

            // bettterPepper is taken before the cap and is the pepper count before these groups
            // land. Example: pepperCount 6 with 3 groups gives peppers 8 and bettterPepper 5, so
            // the groups fill holders 6, 7 and 8.
            var peppers = defaultPeppersCount + pepperCount;
            var bettterPepper = peppers - payGroups.Count;           
            peppers = peppers > 16 ? 16 : peppers;

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            payGroups.Sort(delegate (SpecialSymbolGroup x, SpecialSymbolGroup y)
            {
                var xReel = (int)(x.Positions[0] % _reelEngine.ReelConfig.ReelCount);
                var xLine = (int)(x.Positions[0] / _reelEngine.ReelConfig.ReelCount);
                var yReel = (int)(y.Positions[0] % _reelEngine.ReelConfig.ReelCount);
                var yLine = (int)(y.Positions[0] / _reelEngine.ReelConfig.ReelCount);

                if (xReel > yReel)
                {
                    return 1;
                }
                else if (xReel < yReel)
                {
                    return -1;
                }
                else if (xReel == yReel)
                {
                    if (xLine > yLine)
                    {
                        return 1;
                    }
                    else if (xLine < yLine)
                    {
                        return -1;
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            });

            // k starts at 1, so the first group lands one above bettterPepper, and later groups
            // also get higher draw orders.
            int k = 1;
            foreach (var payGroup in payGroups)
            {
                int winSymbolPosition = payGroup.Positions.FirstOrDefault() ?? 0;
                var entity = _reelEngine.GetReelStopedEntities(_reelEngine.GetReelByPosition(winSymbolPosition), _reelEngine.GetLineByPosition(winSymbolPosition)).FirstOrDefault();

                // Declared inside the loop, so each closure below captures its own
                // finalPepperCount and entity.
                var finalPepperCount = bettterPepper + k;

                //Specifing the scene nodes in holders for different count of peppers
                var destinationParent = _root.FindById("holder_pepper_" + finalPepperCount);
                var animState = "anim_" + (finalPepperCount);
                // 100001 + k places each fly scene above the dish at 100000, with later groups
                // above earlier ones.
                var drawOrder = 100001 + k;

                //Flying to the 16-peppers holder for every jump after 16 peppers
                if (finalPepperCount > 16)
                {
                    // Counts past 16 all fly to "holder_collect_peppers" with "anim_16" at 99999,
                    // below the dish. The clamp to 16 means pepper_16 is shown again on arrival.
                    drawOrder = 99999 - 0;
                    destinationParent = _root.FindById("holder_collect_peppers");
                    animState = "anim_16";
                    finalPepperCount = 16;
                }
                var destination = GetDestinationMovingScenePosition(destinationParent);

                // Returns the fly sequence in Item1 and the removal and dispose step in Item2. The
                // scene is parented to the dish's parent so it shares the dish's coordinate space.
                var triple = CollectFromIcon(winSymbolPosition, destination, GetIconCenterPossitionOffset(), payGroup.TotalJackPotWin ?? 0, true, false, "feature.scene", drawOrder,
                    textField: "icon_txt",
                    valueString: NumberFormatter.FormatLongCoins1K(payGroup.TotalJackPotWin ?? 0),
                    featureFlyState: animState,
                    loadFromAdditional: false,
                    parent: _dish.Parent);
                k++;

                // For each group: anticipation, then, in parallel, the fly, an amount refresh
                // after 100 ms, and replacement of the icon's entity id with 11; after that the
                // target pepper is shown and the scene is removed.
                actions.Add(
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(entity, "anticipation");
                        }),
                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anticipation")),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(entity, "anticipation");
                        }),
                        new ParallelAction(
                            new SequenceAction(
                                triple.Item1
                            ),
                            new SequenceAction(
                                new EmptyIntervalAction(100),
                                UpdateCollectValue(groupsCollect)
                            ),
                            new FuncIntervalAction(() => Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 11))
                        ),
                        new FuncIntervalAction(() => {
                        _dish.FindById("pepper_" + finalPepperCount).StateMachine.SendEvent(new ParamEvent<string>("show"));

                        }),
                        new SequenceAction(
                            triple.Item2
                        )

                    )
                );
            }

            // More than one entry means at least one group was added, because the list starts with
            // an empty action. The sound runs in the same ParallelAction as the flights, after the
            // anticipation time of icon id 10.
            if (actions.Count > 1)
            {
                actions.Add(
                    new SequenceAction(
                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(10, "anticipation")),
                        new FuncIntervalAction(() =>
                        {
                            // Stopping before playing restarts the sound if it is still playing.
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            _reelsSoundModel.GetSoundInstance("collect").Play();
                        })
                    )
                );
            }

            // All groups animate at the same time through the ParallelAction. After that, the
            // amount is refreshed once more and pepper_3 up to the capped count is shown. This
            // also covers groups clamped to the collect holder; for example, peppers 8 shows
            // pepper_3 through pepper_8.
            AbstractAction triples = new SequenceAction(
                        new ParallelAction(actions),
                        UpdateCollectValue(groupsCollect),
                        new FuncIntervalAction(() =>
                            {
                                for (int i = 3; i <= peppers; i++)
                                    _dish.FindById("pepper_" + i).StateMachine.SendEvent(new ParamEvent<string>("show"));
                            })
                    );
            return triples;
        }

        /// <summary>
        /// Clears the amount text, resets _currentAmount to 0 so the next nonzero update plays
        /// "anim", and hides pepper_3 through pepper_16.
        /// </summary>
        public AbstractAction DisableFeatureTexts()
        {
            var mainActions = new List<AbstractAction>();
            mainActions.Add(new EmptyIntervalAction());

            mainActions.Add(new FuncIntervalAction(() =>
            {
                var node = _valeTextNode.FindAllById<BitmapTextNode>("value_txt");
                if (node != null && node.Any())
                {
                    foreach (var component in node)
                    {
                        component.Text = "";
                    }
                }

                _currentAmount = 0;

                for (int i = 3; i <= 16; i++)
                    _dish.FindById("pepper_" + i).StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }));

            return new ParallelAction(mainActions);
        }
        /// <summary>
        /// Writes groupsCollect to the amount text and records it in _currentAmount, so a following
        /// UpdateCollectValue with the same total skips "anim". Peppers are restored only when
        /// isRecovery is set; for example, groupsPepper 20 gives 22, which is capped to 16.
        /// </summary>
        public AbstractAction EnableFeatureTexts(double groupsReset, double groupsCollect, int groupsPepper, bool isRecovery = false)
        {
            var mainActions = new List<AbstractAction>();
            mainActions.Add(new EmptyIntervalAction());

            var peppersCount = defaultPeppersCount + groupsPepper;
            peppersCount = peppersCount > 16 ? 16 : peppersCount;
            mainActions.Add(new FuncIntervalAction(() =>
            {
                if (isRecovery == true)
                {
                    for (int i = 3; i <= peppersCount; i++)
                        _dish.FindById("pepper_" + i).StateMachine.SendEvent(new ParamEvent<string>("show"));
                }

                _currentAmount = groupsCollect;
                SetTextInNode(_valeTextNode, groupsCollect, "value_txt");
                
            }));

            return new ParallelAction(mainActions);
        }

        /// <summary>
        /// Writes the same coin-formatted value to every node under targetNode whose id is
        /// textName; finding no match writes nothing.
        /// </summary>
        private void SetTextInNode(Node targetNode, double value, string textName)
        {
            var targetTextNodes = targetNode.FindAllById<BitmapTextNode>(textName);
            if (targetTextNodes != null && targetTextNodes.Any())
            {
                foreach (var component in targetTextNodes)
                    component.Text = NumberFormatter.FormatLongCoins1K(value);
            }

        }
        /// <summary>
        /// Builds a prize scene's life in two parts. Item1 shows it at the icon, plays "jump", then
        /// flies it to the destination. Item2 detaches and disposes it, so Item2 must run after
        /// Item1 and only once. The scene is loaded and its start position computed at build time.
        /// </summary>
        private Tuple<AbstractAction, AbstractAction> CollectFromIcon(int pos, Vector2D destinationHolderPos, Vector2D startOffset, double value, bool showValueOnScene = true, bool isMultiplier = false, string featureSceneName = "feature.scene", int drawOrder = 100000, string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true, BaseNode parent = null)
        {
            var actions = new List<AbstractAction>();

            var prizeScene = LoadScene(featureSceneName, drawOrder);

            var position = GetInitialMovingScenePosition(pos, startOffset);
            var destination = destinationHolderPos;

            actions.Add(new FuncIntervalAction(() =>
            {
                // Text priority: a non-blank valueString is shown as given; otherwise a multiplier
                // shows the value truncated to an integer (2.9 becomes "2"); otherwise it is
                // formatted with FormatCoinsOnIcon using 4.
                if (showValueOnScene)
                {
                    if (!string.IsNullOrWhiteSpace(valueString))
                    {
                        Game140.Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
                    }
                    else if (isMultiplier)
                    {
                        Game140.Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
                    }
                    else
                    {
                        Game140.Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140.Game140HelperComponent.FormatCoinsOnIcon(value, 4), textField);
                    }
                }

                // The scene must be removed from the same parent later, which Item2 does with the
                // same parent test.
                if (parent != null)
                    parent.AddChild(prizeScene);
                else
                    _root.FindById("contestMovingNode").AddChild(prizeScene);

                prizeScene.Visible = true;
                prizeScene.TransformModel.Position = position;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("jump"));
            }));
            // The fly state starts 120 ms before "jump" finishes, so the two animations overlap
            // briefly.
            actions.Add(new EmptyIntervalAction((prizeScene.StateMachine.FindStateById("jump").EnterAction as AbstractIntervalAction).Duration - 120));

            actions.Add(new FuncIntervalAction(() =>
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState))
            ));
            // The fly takes the enter-action duration of the fly state, or 0 when that state has
            // no interval action.
            actions.Add(FlyAnimation(prizeScene, position, destination, (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

            var elseActions = new List<AbstractAction>();

            elseActions.Add(new FuncIntervalAction(() =>
            {
                if (parent != null)
                    parent.RemoveChild(prizeScene);
                else
                    _root.FindById("contestMovingNode").RemoveChild(prizeScene);

                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                // The scale is reset before disposal; after Dispose the scene is not reused.
                prizeScene.TransformModel.Scale = new Vector2D(1.0f, 1.0f);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            elseActions.Add(new FuncIntervalAction(() =>
            {
            }));

            return new Tuple<AbstractAction, AbstractAction>(
                new SequenceAction(actions),
                new SequenceAction(elseActions)
            );
        }

        public Vector2D GetInitialMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // An "as" cast, so resourceProvider is null unless the registered provider is a
            // GameResourcesProvider.
            var resourceProvider = _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            var reel = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
            var line = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;

            var index = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
            if (entity == null)
                return Vector2D.Zero;

            var position = entity.Get<Vector2D>(index) + offset;
            var parentHolderPosition = resourceProvider.AnimIconsHolder.TransformModel.Position;

            return position + parentHolderPosition;
        }

        /// <summary>
        /// Loads a scene from the main slot content manager, applies the given draw order, removes
        /// its mask and hides it; CollectFromIcon makes it visible when its sequence starts.
        /// </summary>
        public Node LoadScene(string sceneName, int drawOrder = 100000)
        {
            var featureScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), sceneName);

            featureScene.DrawOrder = drawOrder;
            featureScene.RemoveMask();
            featureScene.Visible = false;

            return featureScene;
        }
    }
}
