/*
 * Adds the frozen-reel and gift-symbol behaviour for two free-spin groups by wrapping existing
 * state-machine enter actions and hooking state events. At free-spin start or recovery,
 * CreateFrozenReels locks one reel and lays a row of overlay entities over it. During "Free4"
 * spins, CreateGiftAnimation plays the gift reveal after acceleration, and HideGiftAnimation hides
 * it before the next free spin begins. When the end popup closes, the frozen reel set and both
 * overlay kinds are cleared and the visible symbols are redrawn from the no-win strips. Every
 * animation method builds its action list when its state is entered, so it reads the response
 * current at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Common.Util;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113
{
    public class Game113FrozenReelsComponent
    {
        protected readonly MultiSceneReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;
        private IMultiSceneIconResourceProvider _iconResourceProvider;

        /// <summary>
        /// Group names for which CreateFrozenReels does anything; any other group name makes it
        /// return an empty action.
        /// </summary>
        private readonly List<string> _frozenFsNames = new List<string>() { "Free3", "Free4" };

        /// <summary>
        /// All services are resolved before the hooks are attached, because the lambdas and lazy
        /// actions below read these fields only later, when states fire.
        /// </summary>
        public Game113FrozenReelsComponent(ServiceContainer container)
        {
            _container = container;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            ReelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;

            // The gift animation is appended after the original enter action. LazyAction defers
            // building it until the state is entered, so it sees that spin's response.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(
                    _gameStateMachine.WaitAccelerationComplete.EnterAction,
                    new LazyAction(CreateGiftAnimation)
                );

            // The hide step is placed before the original free-spins enter action, so the gift
            // hides before the rest of that state's entry runs.
            _gameStateMachine.FreeSpins.EnterAction =
                new SequenceAction(
                    new LazyAction(HideGiftAnimation),
                    _gameStateMachine.FreeSpins.EnterAction
                );

            // The same frozen-reel setup is appended to the begin popup and to both recovery
            // states, so a resumed session rebuilds the overlays as well as a fresh start.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
                new SequenceAction(
                    _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                    new LazyAction(CreateFrozenReels)
                );

            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    _gameStateMachine.FreeSpinsRecovery.EnterAction,
                    new LazyAction(CreateFrozenReels)
                );
            _gameStateMachine.BonusRecovery.EnterAction =
                new SequenceAction(
                    _gameStateMachine.BonusRecovery.EnterAction,
                    new LazyAction(CreateFrozenReels)
                );

            // Undoes the frozen setup: it empties FrozenReels, removes both overlay kinds, then
            // replaces each visible symbol so no frozen-round artwork is left on the reels.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => {
                var gameConfig = _container.GetService<IGameConfigProvider>().GameConfig;
                // NoWinReels is used when present; otherwise SpinedReels is the source strip set.
                var noWinReels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;

                ReelEngine.FrozenReels.Clear();

                ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "FrozenSymbol");
                ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "GiftSymbol");

                for (int j = 0; j < ReelEngine.InternalConfig.ReelCount; j++)
                {
                    // Only visible rows are visited, because AdditionalLines are subtracted from
                    // LineCount.
                    for (int k = 0; k < ReelEngine.InternalConfig.LineCount - ReelEngine.InternalConfig.AdditionalLines; k++)
                    {
                        var reels = ReelEngine.GetReelStopedEntities(j, k, true);
                        var entity = reels.FirstOrDefault();

                        // Only entities that carry an EnumerationIndex are redrawn. The index is
                        // wrapped by the strip length, so with index 7 and a strip of length 5,
                        // the symbol becomes noWinReels[j][2].
                        if (entity.HasComponent<uint>(ReelEngine.EntityEngine.GetComponentIndex("EnumerationIndex")))
                        {
                            entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), noWinReels[j][entity.Get<uint>(ReelEngine.EntityEngine.GetComponentIndex("EnumerationIndex")) % noWinReels[j].Length]);
                        }
                    }
                }
            };

            // FreeSpinsInfo.Name is copied from the current group's name after each request and on
            // Init. Later code that reads Name then matches the active group after both a normal
            // spin and a reload.
            _gameStateMachine.WaitRequest.Exited += () => {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                }
            };

            _gameStateMachine.Init.Entered += () => {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                }
            };
        }

        /// <summary>
        /// Builds the gift reveal. It returns an empty action unless this is a "Free4" free spin
        /// whose event is not "started", and the response contains a "SymbolPrice" group whose
        /// first position is 5.
        /// </summary>
        private AbstractAction CreateGiftAnimation()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            var response = _gameStateMachine.CurrentResponse;

            if(!response.IsFreeSpins || response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free4" || response.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction();
            }

            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.Positions.FirstOrDefault() == 5))
            {
                var group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrice" && g.Positions.FirstOrDefault() == 5);

                // The value at ViewReels[0][1] chooses the reveal state below.
                int position = response.ViewReels[0][1];

                // The gift is the first entity matched by the "FrozenSymbol" filter. If none
                // exist, nothing plays.
                Entity giftEntity = ReelEngine.EntityEngine.GetEntities(ReelEngine.EntityEngine.GetFilterByName("FrozenSymbol")).Array.FirstOrDefault();

                if (giftEntity == null)
                    return new EmptyIntervalAction();

                // This call runs at build time with an empty state name, before the queued steps
                // below.
                ReelEngine.StartAnimation(giftEntity, "");

                Node icon = giftEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));

                if (icon == null)
                    return new EmptyIntervalAction();

                // The label text is set when the action runs, not when it is built. The group's
                // TotalJackPotWin is used, or 0 when it is null.
                actions.Add(new FuncIntervalAction( () =>
                {
                    List<BitmapTextNode> textNodes = icon.FindAllById<BitmapTextNode>("icon_txt");
                    foreach (BitmapTextNode node in textNodes)
                    {
                        node.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin ?? 0);
                    }
                }));

                // A position of 1 or 2 selects "show_" followed by the group's SubType. Any other
                // value, such as 3, selects "show_prize".
                var state = position >= 1 && position <= 2 ? $"show_{group.SubType}" : "show_prize";

                actions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(giftEntity, state)));

                // This wait lasts as long as the chosen animation, so the sequence does not finish
                // until the reveal has played.
                actions.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(giftEntity, state)));

                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Uses the same guards as CreateGiftAnimation and also skips when the event is "finished".
        /// It then starts the "hide" state on the first frozen-symbol entity and waits for the
        /// duration reported for "hide_Bets".
        /// </summary>
        private AbstractAction HideGiftAnimation()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            var response = _gameStateMachine.CurrentResponse;

            if (!response.IsFreeSpins || (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free4" || response.FreeSpinsInfo.Event == "started")
                || response.FreeSpinsInfo.Event == "finished")
            {
                return new EmptyIntervalAction();
            }

            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.Positions.FirstOrDefault() == 5))
            {
                var group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrice" && g.Positions.FirstOrDefault() == 5);
                int position = response.ViewReels[0][1];

                Entity giftEntity = ReelEngine.EntityEngine.GetEntities(ReelEngine.EntityEngine.GetFilterByName("FrozenSymbol")).Array.FirstOrDefault();
                if (giftEntity == null)
                    return new EmptyIntervalAction();
                Node icon = giftEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var state = "hide";

                actions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(giftEntity, state)));

                actions.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(giftEntity, "hide_Bets")));

                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Freezes one reel for "Free3" or "Free4". The event "added" is skipped, so extra spins
        /// granted mid-round do not rebuild overlays. Every step is queued in one sequence, so the
        /// order below holds at run time.
        /// </summary>
        private AbstractAction CreateFrozenReels()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            var response = _gameStateMachine.CurrentResponse;

            if (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "added" || !_frozenFsNames.Contains(response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name) )
            {
                return new EmptyIntervalAction();
            }

            // The first step in the sequence is a pause of checkDelay (400) before any reel
            // change.
            var checkDelay = 400;
            actions.Add(new EmptyIntervalAction(checkDelay));

            // One Random instance is shared by all the closures built below.
            var rand = new Random();

            // "Free3" freezes reel 4, the rightmost one given the x offset below. The only other
            // name that passes the guard is "Free4", which freezes reel 0.
            if (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
            {
                // The reel is added to FrozenReels when the action runs, after the pause, not
                // while the list is built.
                actions.Add(new FuncIntervalAction(() =>
                    ReelEngine.FrozenReels.Add(4)));

                for (int j = 0; j < ReelEngine.InternalConfig.LineCount - ReelEngine.InternalConfig.AdditionalLines; j++)
                {
                    // One overlay is created per visible row, with the third argument 1700 + j, so
                    // rows 0, 1 and 2 get 1700, 1701 and 1702.
                    var entity = ReelEngine.CreateEntity(4, j, 1700 + j, _iconResourceProvider, "FrozenSymbol");
                    Vector2D offset = ReelEngine.InternalConfig.ReelsOffset[4];

                    // The position is placed on the reel's grid: x = SymbolSize.X * 4 + offset.X
                    // and y = SymbolSize.Y * j + offset.Y. For example, row 2 sits two symbol
                    // heights below the reel's offset.
                    entity.AddComponent("Position", new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * 4 + offset.X, ReelEngine.ReelConfig.SymbolSize.Y * j + offset.Y));

                    // The overlay stays invisible until the action that registers it runs.
                    entity.AddComponent<bool>("Visible", false);

                    // This action is added inside the row loop, so the rewrite runs once for each
                    // overlay row. Each time it covers rows 0 to 2 of reel 4. Only DrawableIndex
                    // values below 1000 are replaced, with a random value from 7 to 11 inclusive.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            var reels = ReelEngine.GetReelStopedEntities(4, i, true);

                            foreach (var symbol in reels)
                            {
                                if (symbol.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) < 1000)
                                {
                                    symbol.Set<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), rand.Next(7, 12));
                                }
                            }
                        }
                    }));
                    // The entity is registered before it is made visible, so it joins the engine
                    // before it can be drawn.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        entity.Register();
                        entity.AddComponent<bool>("Visible", true);
                    }));

                    // Replaces the cached data for this entity once it is registered and visible.
                    actions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
                }
            }
            else
            {
                // Mirrors the "Free3" branch for reel 0, using no extra reel width in x and the
                // values 1800 + j.
                actions.Add(new FuncIntervalAction(() =>
                    ReelEngine.FrozenReels.Add(0)));

                for (int j = 0; j < ReelEngine.InternalConfig.LineCount - ReelEngine.InternalConfig.AdditionalLines; j++)
                {
                    var entity = ReelEngine.CreateEntity(0, j, 1800 + j, _iconResourceProvider, "FrozenSymbol");
                    Vector2D offset = ReelEngine.InternalConfig.ReelsOffset[0];

                    entity.AddComponent("Position", new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * 0 + offset.X, ReelEngine.ReelConfig.SymbolSize.Y * j + offset.Y));

                    entity.AddComponent<bool>("Visible", false);

                    // Reel 0's rows 0 to 2 are rewritten in the same way, once per overlay row.
                    // Values at or above 1000 are kept.
                    actions.Add(new FuncIntervalAction(() =>
                    {                        
                        for (int i = 0; i < 3; i++)
                        {
                            var reels = ReelEngine.GetReelStopedEntities(0, i, true);

                            foreach (var symbol in reels)
                            {
                                if (symbol.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) < 1000)
                                {
                                    symbol.Set<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), rand.Next(7, 12));
                                }
                            }
                        }
                    }));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        entity.Register();
                        entity.AddComponent<bool>("Visible", true);
                    }));

                    actions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
                }
            }

            // The sequence holds the pause, the FrozenReels update, and then, per row, the
            // rewrite, the registration and the cache update, all in that order.
            return new SequenceAction(actions);
        }
    }
}
