/*
 * Shows prize values and collect multipliers on the reel icons that carry values in a multi-scene
 * slot, reading the SymbolPrice, Frame and FrameMultipliers special symbol groups of the current
 * server response. When the Init state is entered, values are written straight into the icons'
 * text nodes. The public Update methods instead build Pulse action trees. These play the
 * apply_mult sound and the icon animations, then push a MultiSceneIconValueDescription and a
 * NeedUpdate flag onto the icon entity. Multiplied wins are written back into each SymbolPrice
 * group's TotalJackPotWin, so later readers of the same response, including SetIconPrice, see the
 * multiplied amount. GetFakeValueDescription and SetIconPrice override base-class hooks that
 * supply per-position value descriptions, random ones or ones taken from the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;



namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    /// <summary>
    /// Game-specific layer over MultiSceneIconWithValuesProvider. _gameStateMachine, _gameNode,
    /// _iconResourceProvider, _valueDescriptions and ReelEngine are not declared here and come from
    /// the base class.
    /// </summary>
    internal class Game137MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Source of TotalBet, which scales several of the random values in
        /// GetFakeValueDescription.
        /// </summary>
        private SlotSession _slotSession;
        /// <summary>
        /// A single generator reused by every GetFakeValueDescription call.
        /// </summary>
        private Random _rand = new Random();
        
        /// <summary>
        /// Typed view of the base ReelEngine, used for icon state switches, reel and line lookups
        /// and creating transformed icon entities.
        /// </summary>
        private MultiSceneReelsEngine _reelsEngine;

        protected readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// The regular-spin reel sound model; it supplies the apply_mult sound instance that is
        /// started and stopped around each multiplier animation.
        /// </summary>
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Resolves services from the container and hooks the Init state. The base constructor runs
        /// first, so the inherited members used here are already reachable.
        /// </summary>
        public Game137MultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            
            // AddInitValuesToIcons then runs every time the state machine enters Init, painting
            // values directly with no animation.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
            // Because of the 'as' cast, an engine of another type leaves this field null instead
            // of throwing here.
            _reelsEngine = ReelEngine as MultiSceneReelsEngine;

            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }
        
        /// <summary>
        /// Writes values onto the icons synchronously. Only JackPot-subtype icons get a multiplier;
        /// other icons show the unmultiplied TotalJackPotWin. Example: a JackPot group at position
        /// 7 with TotalJackPotWin 2000, plus a Frame group starting at 7 with CollectCount 3, shows
        /// 6000 on icon_txt and 3 on mult_txt. The group is left holding 6000 and the icon ends in
        /// the multiply state.
        /// </summary>
        private void AddInitValuesToIcons()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;

            // Exits unless the response has at least one SymbolPrice group; a null group list also
            // exits here.
            if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                return;
            }

            // Deferred LINQ queries, evaluated again against the group list each time they are
            // enumerated.
            var frameGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "Frame");
            var jpGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var jpGroup in jpGroups)
            {
                // line and position both take the group's first position, or 0 when it is null.
                // line is used only to match Frame groups by their first position.
                var line = jpGroup.Positions.FirstOrDefault() ?? 0;
                var position = jpGroup.Positions.FirstOrDefault() ?? 0;
                
                var iconEntities = ReelEngine.IconAnimationHelper.GetEntities(position);

                // Only the first entity found at the position is updated.
                var entity = iconEntities.FirstOrDefault();

                // Entities without an IconNode component have no text nodes to fill, so they are
                // skipped.
                if (!entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    continue;
                }
                
                // Resetting to default first means an icon only ends in the multiply state when
                // this pass applies a multiplier again.
                _reelsEngine.SwitchIconToState(entity, "default");

                var node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");
                var multipliersTextNodes = node.FindAllById<BitmapTextNode>("mult_txt");

                // Non-JackPot icons show the raw win on this path and are never multiplied here.
                if (textNodes != null && textNodes.Any() && jpGroup.SubType != "JackPot")
                {
                    foreach (var text in textNodes)
                    {
                        text.Text = NumberFormatter.FormatLongCoins1K(jpGroup.TotalJackPotWin ?? 0, false, 0);
                    }
                }

                if (textNodes != null && textNodes.Any() && multipliersTextNodes != null && multipliersTextNodes.Any()
                    && jpGroup.SubType == "JackPot" // only jp
                    && currentResponse.SpecialSymbolGroups.Any(g => g.Type == "Frame")) // when we have framegroups...
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    // A multiplier applies only when a Frame group starts at the same position
                    // with CollectCount above 1. A count of 1, or a null count (the lifted
                    // comparison is false), keeps the plain value.
                    if (frameGroups.Any(g => g.Positions.FirstOrDefault() == line && g.CollectCount > 1))
                    {
                        // ... and collect had been raised, we need, multiply bid by collect count, and show multipliers over jp icon
                        var frameGroup = frameGroups.FirstOrDefault(g => g.Positions.FirstOrDefault() == line && g.CollectCount > 1);

                        // value feeds the text. The next line writes the product back into the
                        // response group, so any later read of TotalJackPotWin on this response
                        // returns the multiplied amount.
                        value *= frameGroup.CollectCount.Value;
                        jpGroup.TotalJackPotWin *= frameGroup.CollectCount.Value;

                        foreach (var text in textNodes)
                        {
                            text.Text = NumberFormatter.FormatLongCoins1K(value, false, 0);
                        }

                        foreach (var mult in multipliersTextNodes)
                        {
                            // CollectCount is nullable. The match above guarantees it holds a
                            // number above 1, so ToString yields that number.
                            mult.Text = frameGroup.CollectCount.ToString();
                        }

                        _reelsEngine.SwitchIconToState(entity, "multiply");
                    }
                }
            }
        }

        /// <summary>
        /// Builds, without playing, one action that animates values onto every SymbolPrice icon at
        /// once. Multiplication and the write-back to TotalJackPotWin happen while this method
        /// runs. The queued lambdas only apply the precomputed value when the action plays.
        /// </summary>
        public AbstractAction UpdateValuesOnIcons()
        {
            var actions = new List<AbstractAction>();
            
            var currentResponse = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;

            // SymbolPrice and Frame groups are both required. Otherwise a zero-length action is
            // returned, so callers can always run the result.
            if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice") || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "Frame"))
            {
                return new EmptyIntervalAction(0);
            }

            var frameGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "Frame");
            
            var jpGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var jpGroup in jpGroups)
            {
                // Each icon gets its own sequence. The lambdas capture locals declared inside the
                // loop body, so each parallel sequence keeps its own entity, position and value.
                var seqActions = new List<AbstractAction>();
                var line = jpGroup.Positions.FirstOrDefault() ?? 0;
                
                var position = jpGroup.Positions.FirstOrDefault() ?? 0;
                
                var iconEntities = ReelEngine.IconAnimationHelper.GetEntities(position);

                var entity = iconEntities.FirstOrDefault();

                if (!entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    continue;
                }

                _reelsEngine.SwitchIconToState(entity, "default");

                var node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");
                var mtexts = node.FindAllById<BitmapTextNode>("mult_txt");

                // In the non-JackPot branch, the value push and the frame hide are queued even
                // with no multiplier, so these icons are always refreshed. Only the sound and the
                // multiply animation depend on a Frame match.
                if (textNodes != null && textNodes.Any() && jpGroup.SubType != "JackPot")
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    if (frameGroups.Any(g => g.Positions.FirstOrDefault() == line && g.CollectCount > 1))
                    {
                        var frameGroup = frameGroups.FirstOrDefault(g => g.Positions.FirstOrDefault() == line && g.CollectCount > 1);

                        // The product is stored back in the group now, before the action plays.
                        value *= frameGroup.CollectCount.Value;
                        jpGroup.TotalJackPotWin *= frameGroup.CollectCount.Value;
                        
                        // Calling Stop before Play restarts the sound instance from the beginning
                        // if it is still playing from an earlier step.
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            _reelsSoundModel.GetSoundInstance("apply_mult").Play();
                            ReelEngine.StartAnimation(entity, "multiply");
                        }));
                    }

                    // The new number appears 250 after the multiply animation starts.
                    seqActions.Add(new EmptyIntervalAction(250));
                    seqActions.Add(new FuncIntervalAction(() =>
                    {
                        var valueDescription = new MultiSceneIconValueDescription(
                            valueTextNodeId: "icon_txt",
                            numberValue: value,
                            positionOnReels: position);

                        // The value reaches the icon through the IconValue and NeedUpdate
                        // components, not by writing icon_txt directly as AddInitValuesToIcons
                        // does.
                        entity.AddComponent("IconValue", valueDescription);
                        entity.AddComponent("NeedUpdate", true);
                            
                        // Sends hide_mult to the mult_all child of frame_{position}. The FindById
                        // results are used directly, so that node must exist for every position
                        // handled here.
                        _gameNode.FindById($"frame_{position}").FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                    }));
                    seqActions.Add(new EmptyIntervalAction(500));

                    // Ends the sound and the multiply animation after the 500 pause.
                    seqActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                        ReelEngine.StopAnimation(entity, "multiply");
                    }));
                    
                    actions.Add(new SequenceAction(seqActions));
                }
                else if (textNodes != null && textNodes.Any() && mtexts != null && mtexts.Any() && jpGroup.SubType == "JackPot")
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    if (frameGroups.Any(g => g.Positions.FirstOrDefault() == line && g.CollectCount > 1))
                    {
                        var frameGroup = frameGroups.FirstOrDefault(g => g.Positions.FirstOrDefault() == line && g.CollectCount > 1);

                        value *= frameGroup.CollectCount.Value;
                        jpGroup.TotalJackPotWin *= frameGroup.CollectCount.Value;
                        
                        // The value and multiplier text are applied before the animation starts,
                        // the reverse of the non-JackPot order.
                        seqActions.Add(new FuncIntervalAction(() =>
                            {
                                var valueDescription = new MultiSceneIconValueDescription(
                                    valueTextNodeId: "icon_txt",
                                    numberValue: value,
                                    positionOnReels: position);

                                entity.AddComponent("IconValue", valueDescription);
                                entity.AddComponent("NeedUpdate", true);
                                        
                                foreach (var mult in mtexts)
                                {
                                    mult.Text = frameGroup.CollectCount.ToString();
                                }
                                _gameNode.FindById($"frame_{position}").FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }));

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            _reelsSoundModel.GetSoundInstance("apply_mult").Play();
                            ReelEngine.StartAnimation(entity, "multiply");
                        }));
                        seqActions.Add(new EmptyIntervalAction(750));

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            // The icon is left in the multiply state rather than having its
                            // animation stopped, so the multiplier stays shown over it.
                            _reelsEngine.SwitchIconToState(entity, "multiply");
                        }));
                        
                        actions.Add(new SequenceAction(seqActions));
                    
                    }
                }
            }

            // All icon sequences start together after a 200 pause. When no icon qualifies, the
            // list given to ParallelAction is empty and only the pause has content.
            return new SequenceAction(new EmptyIntervalAction(200), new ParallelAction(actions));
        }

        /// <summary>
        /// Builds the action for one base-game position pos, using the Frame and SymbolPrice groups
        /// whose first position equals pos. Unlike UpdateValuesOnIcons, nothing is animated or
        /// pushed when CollectCount is 1 or less. A JackPot icon is animated together with a
        /// temporary TransformedIcon entity.
        /// </summary>
        public AbstractAction UpdateValuesOnIconInBaseGame(int pos)
        {
            Entity entity;
            int position;
            var actions = new List<AbstractAction>();
            
            var currentResponse = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;

            if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice") || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "Frame"))
            {
                return new EmptyIntervalAction(0);
            }

            // Seeds the list so the returned ParallelAction always has at least one child, even
            // when no branch queues anything.
            actions.Add(new EmptyIntervalAction(0));
            
            // Both lookups match on first position, and their results are used without checks
            // below. So pos must start both a Frame group and a SymbolPrice group.
            var frameGroup = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Frame" && g.Positions.FirstOrDefault() == pos);
            
            var jpGroup = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrice" && g.Positions.FirstOrDefault() == pos);

            var seqActions = new List<AbstractAction>();
                
            // Equals pos, because jpGroup was selected by its first position.
            position = jpGroup.Positions.FirstOrDefault() ?? 0;
            
            var iconEntities = ReelEngine.IconAnimationHelper.GetEntities(position);

            entity = iconEntities.FirstOrDefault();
            
            if (entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
            {
                _reelsEngine.SwitchIconToState(entity, "default");

                var node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");

                if (textNodes != null && textNodes.Any() && jpGroup.SubType != "JackPot")
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    // Example: TotalJackPotWin 500 with CollectCount 4 gives value 2000, which is
                    // also stored back into the group.
                    if (frameGroup.CollectCount > 1)
                    {
                        value *= frameGroup.CollectCount.Value;
                        jpGroup.TotalJackPotWin *= frameGroup.CollectCount.Value;
                        
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            _reelsSoundModel.GetSoundInstance("apply_mult").Play();
                            ReelEngine.StartAnimation(entity, "multiply");
                        }));
                        
                        seqActions.Add(new EmptyIntervalAction(250));

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            var valueDescription = new MultiSceneIconValueDescription(
                                valueTextNodeId: "icon_txt",
                                numberValue: value,
                                positionOnReels: position);

                            entity.AddComponent("IconValue", valueDescription);
                            entity.AddComponent("NeedUpdate", true);
                            
                            _gameNode.FindById($"frame_{position}").FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                        }));
                        seqActions.Add(new EmptyIntervalAction(500));

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            ReelEngine.StopAnimation(entity, "multiply");
                        }));
                        
                        actions.Add(new SequenceAction(seqActions));
                    }
                }
                else if (textNodes != null && textNodes.Any() && jpGroup.SubType == "JackPot")
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    if (frameGroup.CollectCount > 1)
                    {
                        // The reel and line of the position give the slot for the replacement
                        // entity.
                        var reel = _reelsEngine.GetReelByPosition(position);
                        var line2 = _reelsEngine.GetLineByPosition(position);


                        value *= frameGroup.CollectCount.Value;
                        jpGroup.TotalJackPotWin *= frameGroup.CollectCount.Value;
                        
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            _reelsSoundModel.GetSoundInstance("apply_mult").Play();
                            ReelEngine.StartAnimation(entity, "transform");
                        }));
                        
                        // The TransformedIcon entity is created now, at build time, with draw id
                        // 13. It copies the original's Position and starts hidden, and is
                        // registered only once the sequence plays.
                        var newEntity = MultiSceneReelEngineExtension.CreateEntity(_reelsEngine, reel, line2, 13, 
                            _iconResourceProvider, "TransformedIcon");
                        
                        var offset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                        newEntity.AddComponent("Position", entity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position")));
                        newEntity.AddComponent("Visible", false);

                        // Registers the hidden copy, resets it to default, and gives both entities
                        // the multiplied value so each shows the same number.
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            newEntity.Register();
                            _reelsEngine.SwitchIconToState(newEntity, "default");

                            var valueDescription = new MultiSceneIconValueDescription(
                                valueTextNodeId: "icon_txt",
                                numberValue: value,
                                positionOnReels: position);

                            entity.AddComponent("IconValue", valueDescription);
                            entity.AddComponent("NeedUpdate", true);
                            newEntity.AddComponent("IconValue", valueDescription);
                            newEntity.AddComponent("NeedUpdate", true);
                            
                            _gameNode.FindById($"frame_{position}").FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                        }));
                        seqActions.Add(new EmptyIntervalAction(750));

                        // After the 750 transform, the copy becomes visible, the transform
                        // animation stops and the original's DrawableIndex is set to 50.
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            newEntity.AddComponent("Visible", true);
                            ReelEngine.StopAnimation(entity, "transform");
                            entity.AddComponent("DrawableIndex", 50);
                        }));
                        seqActions.Add(new EmptyIntervalAction(20));
                        // Registers the copy again, then returns the original to DrawableIndex 13
                        // and its default state. The 20 pauses place these changes in separate
                        // steps.
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            newEntity.Register();
                            entity.AddComponent("DrawableIndex", 13);
                            _reelsEngine.SwitchIconToState(entity, "default");
                        }));
                        seqActions.Add(new EmptyIntervalAction(20));
                        // Re-applies the value to the original after its state switch and hides
                        // the copy again.
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            var valueDescription = new MultiSceneIconValueDescription(
                                valueTextNodeId: "icon_txt",
                                numberValue: value,
                                positionOnReels: position);

                            entity.AddComponent("IconValue", valueDescription);
                            entity.AddComponent("NeedUpdate", true);
                            newEntity.AddComponent("Visible", false);
                        }));

                        actions.Add(new SequenceAction(seqActions));
                        // Runs beside the sequence, so the whole action lasts at least 500.
                        actions.Add(new EmptyIntervalAction(500));
                    }
                }
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Respin variant for one position. The multiplier check uses the FrameMultipliers group,
        /// and the value is neither multiplied nor written back here, so TotalJackPotWin is shown
        /// exactly as the response gives it.
        /// </summary>
        public AbstractAction UpdateValuesOnIconInRespin(int pos)
        {
            Entity entity;
            int position;
            var actions = new List<AbstractAction>();
            
            var currentResponse = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;

            // Requires a FrameMultipliers group whose positions include pos.
            if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice") || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrameMultipliers" && g.Positions.Contains(pos)))
            {
                return new EmptyIntervalAction(0);
            }

            var frameGroup = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrameMultipliers");
            // PreviousPositions is indexed in step with Positions, and the entry at pos's index
            // becomes prevMult. Example: Positions [4, 9] and PreviousPositions [1, 3] with pos 9
            // give index 1 and prevMult 3.
            var prevMult = frameGroup.PreviousPositions[frameGroup.Positions.IndexOf(pos)];
            
            var jpGroup = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrice" && g.Positions.FirstOrDefault() == pos);

            var seqActions = new List<AbstractAction>();
                
            position = jpGroup.Positions.FirstOrDefault() ?? 0;
            
            var iconEntities = ReelEngine.IconAnimationHelper.GetEntities(position);

            entity = iconEntities.FirstOrDefault();
            
            if (entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
            {
                var node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");

                // This path does not reset the icon to default. The value push is queued whatever
                // prevMult is; the multiply animation is queued only when prevMult is above 1, and
                // no hide_mult is sent.
                if (textNodes != null && textNodes.Any() && jpGroup.SubType != "JackPot")
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    if (prevMult > 1)
                    {
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            _reelsSoundModel.GetSoundInstance("apply_mult").Play();
                            ReelEngine.StartAnimation(entity, "multiply");
                        }));
                    }
                    
                    seqActions.Add(new EmptyIntervalAction(250));

                    seqActions.Add(new FuncIntervalAction(() =>
                    {
                        var valueDescription = new MultiSceneIconValueDescription(
                            valueTextNodeId: "icon_txt",
                            numberValue: value,
                            positionOnReels: position);

                        entity.AddComponent("IconValue", valueDescription);
                        entity.AddComponent("NeedUpdate", true);
                    }));
                    seqActions.Add(new EmptyIntervalAction(500));

                    seqActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                        ReelEngine.StopAnimation(entity, "multiply");
                    }));
                    
                    actions.Add(new SequenceAction(seqActions));
                }
                else if (textNodes != null && textNodes.Any() && jpGroup.SubType == "JackPot")
                {
                    var value = jpGroup.TotalJackPotWin ?? 0;

                    // The JackPot transform sequence matches the base-game one but is gated on
                    // prevMult instead of CollectCount.
                    if (prevMult > 1)
                    {
                        var reel = _reelsEngine.GetReelByPosition(position);
                        var line2 = _reelsEngine.GetLineByPosition(position);

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            _reelsSoundModel.GetSoundInstance("apply_mult").Play();
                            ReelEngine.StartAnimation(entity, "transform");
                        }));
                        
                        var newEntity = MultiSceneReelEngineExtension.CreateEntity(_reelsEngine, reel, line2, 13, 
                            _iconResourceProvider, "TransformedIcon");
                        
                        var offset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                        newEntity.AddComponent("Position", entity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position")));
                        newEntity.AddComponent("Visible", false);

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            newEntity.Register();
                            _reelsEngine.SwitchIconToState(newEntity, "default");

                            var valueDescription = new MultiSceneIconValueDescription(
                                valueTextNodeId: "icon_txt",
                                numberValue: value,
                                positionOnReels: position);

                            entity.AddComponent("IconValue", valueDescription);
                            entity.AddComponent("NeedUpdate", true);
                            
                            newEntity.AddComponent("IconValue", valueDescription);
                            newEntity.AddComponent("NeedUpdate", true);

                            _gameNode.FindById($"frame_{position}").FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                        }));
                        seqActions.Add(new EmptyIntervalAction(750));

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("apply_mult").Stop();
                            newEntity.AddComponent("Visible", true);
                            ReelEngine.StopAnimation(entity, "transform");
                            entity.AddComponent("DrawableIndex", 50);
                        }));
                        seqActions.Add(new EmptyIntervalAction(20));
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            newEntity.Register();
                            entity.AddComponent("DrawableIndex", 13);
                            _reelsEngine.SwitchIconToState(entity, "default");
                        }));
                        seqActions.Add(new EmptyIntervalAction(20));
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            var iconNode = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            var texts = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            
                            var valueDescription = new MultiSceneIconValueDescription(
                                valueTextNodeId: "icon_txt",
                                numberValue: value,
                                positionOnReels: position);

                            entity.AddComponent("IconValue", valueDescription);
                            entity.AddComponent("NeedUpdate", true);
                            newEntity.AddComponent("Visible", false);
                        }));

                        actions.Add(new SequenceAction(seqActions));
                        actions.Add(new EmptyIntervalAction(500));
                    }
                }
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Returns a randomly valued description for the icon at reel and line, chosen by drawId.
        /// Random.Next excludes its upper bound. Any drawId not listed returns null.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var pos = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;

            switch (drawId)
            {
                // Rolls 5 to 9, not scaled by the bet.
                case 14:
                    return new MultiSceneIconValueDescription(
                        valueTextNodeId: "icon_txt",
                        numberValue: _rand.Next(5,10),
                        positionOnReels: pos);
                // Rolls 1 to 9 times TotalBet. For example, a bet of 50 and a roll of 4 give 200.
                // Cases 15 and 16 use the same range.
                case 13:
                    return new MultiSceneIconValueDescription(
                        valueTextNodeId: "icon_txt",
                        numberValue: _rand.Next(1,10) * bet,
                        positionOnReels: pos);
                case 15:
                    return new MultiSceneIconValueDescription(
                        valueTextNodeId: "icon_txt",
                        numberValue: _rand.Next(1,10) * bet,
                        positionOnReels: pos);
                case 16:
                    return new MultiSceneIconValueDescription(
                        valueTextNodeId: "icon_txt",
                        numberValue: _rand.Next(1,10) * bet,
                        positionOnReels: pos);
                // Cases 17 and 18 roll 2 to 4, not scaled by the bet.
                case 17:
                    return new MultiSceneIconValueDescription(
                            valueTextNodeId: "icon_txt",
                            numberValue: _rand.Next(2,5),
                            positionOnReels: pos);
                case 18:
                    return new MultiSceneIconValueDescription(
                            valueTextNodeId: "icon_txt",
                            numberValue: _rand.Next(2,5),
                            positionOnReels: pos);
            }

            return null;
        }
        
        /// <summary>
        /// Replaces the base-class description for each SymbolPrice group's first position with
        /// that group's TotalJackPotWin. Nothing changes when the response has no SymbolPrice
        /// groups.
        /// </summary>
        protected override void SetIconPrice()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;

            if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                return;
            }

            var shortPayGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var shortPayGroup in shortPayGroups)
            {
                var position = shortPayGroup.Positions.FirstOrDefault() ?? 0;
                // Removing first keeps Add from meeting an existing key. When two groups share a
                // first position, the later one wins.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                // TotalJackPotWin is passed as is. If an Update method or AddInitValuesToIcons
                // already ran on this response, it carries their multiplication.
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription(
                    valueTextNodeId: "icon_txt",
                    numberValue: shortPayGroup.TotalJackPotWin,
                    positionOnReels: position));
            }
        }
    }
}
