/*
 * Builds the end-of-spin collect sequence for this game's free-spin modes. When the state machine
 * enters Stop, StopEntered reads the current response's "SymbolPrice" groups, sorts them by reel
 * then row, and applies an optional multiplier group. It then returns a sequence that plays each
 * cell's win animation, flies a scene node from the cell to the footer's total-win holder and adds
 * the cell's win to the displayed total. UpdateIconValues runs only when a multiplier group
 * exists: it plays collect animations that rewrite icon texts with scaled values and sets the
 * jackpot panel multiplier, which the EndFreeSpinsPopup exit handler resets to 1. On
 * BeginFreeSpinsPopup exit, a handler rewrites certain symbols in the additional rows above and
 * below the reels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

    /// <summary>
    /// Subclasses can replace the Stop behaviour by overriding StopEntered, because the hook
    /// registered in the constructor binds to the virtual method.
    /// </summary>
    public class Game131WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel             _iconModel;
        protected readonly ReelsEngine            _reelEngine;
        protected readonly IconAnimationHelper    IconAnimationHelper;
        protected readonly IIconsSoundModel       _iconSoundModel;
        protected readonly IReelSoundModel        _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;

        SlotSession _slotSession;
        protected readonly SceneCache _sceneCache;
        IGameResourcesProvider _gameResourceProvider;
        PersonalJackpotCounterProvider _jackpotCounterProvider;
        Node _root;
        Node _scene;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private IIconEnumerator                       _iconEnumerator;

        /// <summary>
        /// Resolved on first access rather than in the constructor; once cached, later calls reuse
        /// the same controller, and the lookup repeats only while the field is still null.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game131WinCollectProvider ( ServiceContainer container )
            : base( container )
        {
            _container = container;
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
            _root = Container.GetService<ISlotGame>().GameNode;
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Wraps the existing Stop enter action so that it runs first and the collect sequence
            // follows. StopEntered is passed as a delegate and is not called here, so no response
            // is read during construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction( _gameStateMachine.Stop.EnterAction,
                new LazyAction( StopEntered ) );
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // jack pots panel multiplier to default
                _jackpotCounterProvider.SetJackpotMultiplier(1);
            };
            // After the free-spins intro popup closes, symbols with drawable index 2, 3, 12 or 13
            // in the additional rows are switched to drawable index 37; every other index is left
            // untouched.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                // Additional rows above the reels are addressed with negative line numbers, from
                // -1 down to -AdditionalUpLines inclusive.
                for ( int reelId = 0; reelId < _reelEngine.InternalConfig.ReelCount; ++reelId )
                {
                    for ( int line = 1; line <= _reelEngine.InternalConfig.AdditionalUpLines; ++line )
                    {
                        List<Entity> entities = _reelEngine.GetReelStopedEntities( reelId, -line );

                        foreach ( Entity e in entities )
                        {
                            int drawableIndex = e.Get<int>( _reelEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ) );

                            if ( drawableIndex != 3 && drawableIndex != 2 && drawableIndex != 12 && drawableIndex != 13 )
                            {
                                continue;
                            }

                            e.Set<int>( _reelEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ), 37 );
                        }
                    }
                }

                for ( int reelId = 0; reelId < _reelEngine.InternalConfig.ReelCount; ++reelId )
                {
                    for ( int offset = 0; offset < _reelEngine.InternalConfig.AdditionalBottomLines; ++offset )
                    {
                        int line = (int) ( _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalLines + offset );

                        List<Entity> entities = _reelEngine.GetReelStopedEntities( reelId, line );

                        foreach ( Entity e in entities )
                        {
                            int drawableIndex = e.Get<int>( _reelEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ) );

                            if ( drawableIndex != 3 && drawableIndex != 2 && drawableIndex != 12 && drawableIndex != 13 )
                            {
                                continue;
                            }

                            e.Set<int>( _reelEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ), 37 );
                        }
                    }
                }
            };

            IconAnimationHelper = _reelEngine.IconAnimationHelper;
            _sceneCache = container.GetService<SceneCache>();

            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // The collect effect scene is loaded once and reused for every cell; each cell
            // repositions it and toggles its state between "anim" and "default".
            _scene = contentManagerProvider.LoadNodeFromContentManagerByAspect( contentManagerProvider.GetSlotContentManager(), "feature_collect_mobile.scene" );
            // The maximum draw order keeps the effect drawn over its siblings in the slot node's
            // first child.
            _scene.DrawOrder = int.MaxValue;
            _gameResourceProvider.SlotNode.Children[0].AddChild( _scene );
        }

        /// <summary>
        /// Returns a parallel action made of one collect animation per priced group outside
        /// position 11, plus the jackpot panel update that applies mult as the panel multiplier. If
        /// the current response has no "SymbolPrice" group, it returns a zero-length action and
        /// leaves the multiplier unchanged.
        /// </summary>
        AbstractAction UpdateIconValues ( int mult )
        {
            var actions = new List<AbstractAction>();
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            ISpinResponse previousResponse = _gameStateMachine.PreviousResponse;
            IEnumerable<SpecialSymbolGroup> groups; 

            if ( response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any( g => g.Type == "SymbolPrice" ) )
            {
                groups = response.SpecialSymbolGroups.Where( g => g.Type == "SymbolPrice" && g.Positions[ 0 ] != 11 );
            }
            else
            {
                return new EmptyIntervalAction( 0 );
            }


            // Each group gets its own independent sequence; a group whose entity lacks an IconNode
            // component adds nothing.
            foreach ( SpecialSymbolGroup group in groups )
            {
                var miniAnimActions = new List<AbstractAction>();
                int reel = group.Positions.FirstOrDefault() ?? 0;
                int row = group.Positions.FirstOrDefault() ?? 0;
                Entity entity = _reelEngine.IconAnimationHelper.GetEntities( reel ).FirstOrDefault();
            
                if ( entity.HasComponent<Node>( _reelEngine.EntityEngine.GetComponentIndex( "IconNode" ) ) )
                {
                    miniAnimActions.Add( new FuncIntervalAction( () => _reelEngine.StartAnimation( entity, 
                            "collect" ), true )
                        );

                    // The collect animation is split into two equal waits so that the text swap
                    // lands at its midpoint; an 800 ms animation gives 400 ms before the swap and
                    // 400 ms after it.
                    miniAnimActions.Add(
                        new EmptyIntervalAction( _reelEngine.IconAnimationHelper.GetEntityAnimDuration( entity, 
                            "collect" ) / 2 ) );

                    // The text is read only when this action runs, so it shows a TotalJackPotWin
                    // that StopEntered has already scaled before calling this method.
                    miniAnimActions.Add( new FuncIntervalAction( () =>
                        {
                            var iconNode = entity.Get<Node>( _reelEngine.EntityEngine.GetComponentIndex( "IconNode" ) );
                            var iconTxts = iconNode.FindAllById<BitmapTextNode>( "icon_txt" );

                            if ( iconTxts != null && iconTxts.Any() )
                            {
                                foreach ( BitmapTextNode iconTxt in iconTxts )
                                {
                                    iconTxt.Text = NumberFormatter.FormatLongCoins1K( group.TotalJackPotWin.GetValueOrDefault(), false, 0 );
                                }
                            }
                        }, true )
                    );

                    miniAnimActions.Add( new EmptyIntervalAction(
                            _reelEngine.IconAnimationHelper.GetEntityAnimDuration( entity, "collect" ) / 2 ) );

                    miniAnimActions.Add( new FuncIntervalAction( () => _reelEngine.StopAnimation(
                        entity, "collect" ), true ) );

                    actions.Add( new SequenceAction( miniAnimActions ) );
                }
            }
            // Added to the same parallel action as the icon sequences rather than after them; it
            // sends "anim" to the four jackpot panels and sets the counter multiplier.
            actions.Add( new FuncIntervalAction( () =>
                {
                    _root.FindById<Node>( "jp_grand" ).StateMachine.SendEvent( new ParamEvent<string>( "anim" ) );
                    _root.FindById<Node>( "jp_major" ).StateMachine.SendEvent( new ParamEvent<string>( "anim" ) );
                    _root.FindById<Node>( "jp_minor" ).StateMachine.SendEvent( new ParamEvent<string>( "anim" ) );
                    _root.FindById<Node>( "jp_mini" ).StateMachine.SendEvent( new ParamEvent<string>( "anim" ) );
                    _jackpotCounterProvider.SetJackpotMultiplier(mult);
                }, true )
            );
            return new ParallelAction( actions );
        }

        /// <summary>
        /// Builds the collect sequence for the current response, or returns a zero-length action
        /// when there is nothing to collect.
        /// </summary>
        protected virtual AbstractAction StopEntered ()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // Null or empty special groups mean no collect, whatever the spin type.
            if( response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0 )
            {
                return new EmptyIntervalAction( 0 );
            }

            // Skips normal spins, the "freeSpinsMermaidMap" mode, "free" spins unless the event is
            // "groupSwitched", and "freeRespin" spins unless the event is "finished"; free spins
            // with any other name go on.
            if ( !response.IsFreeSpins || response.FreeSpinsInfo.Name == "freeSpinsMermaidMap" ||
                 ( response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event != "groupSwitched" ) ||
                 ( response.FreeSpinsInfo.Event != "finished" && response.FreeSpinsInfo.Name == "freeRespin" ) )
            {
                return new EmptyIntervalAction( 0 );
            }

            // This local shadows the service-container field, so later uses of _container in this
            // method refer to the slot node.
            Node _container = ( (GameResourcesProvider) this._container.GetService<IGameResourcesProvider>() ).SlotNode;
            Node footer = ( (SolrivexGameResourcesProvider) Container.GetService<IGameResourcesProvider>() ).Footer;
            var bottomNode = ( _root.FindById( "hudMovingNode" ) );
            var upperNode = ( _root.FindById( "contestMovingNode" ) );
            var animNode = footer.FindById( "glowAnimation" );
            var totalWinHolder = footer.FindById( "TotalWinHolder" );

            var actions = new List<AbstractAction>();

            // The leading zero-length step keeps the sequence non-empty even when no group is
            // priced.
            actions.Add( new EmptyIntervalAction( 0 ) );

            List<SpecialSymbolGroup> groups =
                response.SpecialSymbolGroups.Where( x => x.Type == "SymbolPrice" ).ToList();

            // Position 11 is moved to 8 only for the sort, so that group is ordered as if it sat
            // at position 8. The loop after the sort puts 11 back, because these objects belong to
            // the response itself.
            foreach ( var symbolGroup in groups )
            {
                if ( symbolGroup.Positions[ 0 ] == 11 )
                {
                    symbolGroup.Positions[ 0 ] = 8;
                }
            }

            // Orders cells column by column. The reel is the position modulo the reel count and
            // the row is the position divided by it, so with 5 reels position 7 is reel 2, row 1,
            // and sorts before position 3 (reel 3, row 0).
            groups.Sort( ( x, y ) =>
            {
                int xReel = (int) ( x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount );
                int xRow = (int) ( x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount );
                int yReel = (int) ( y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount );
                int yRow = (int) ( y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount );

                if ( xReel > yReel )
                {
                    return 1;
                }

                if ( xReel < yReel )
                {
                    return -1;
                }

                if ( xReel == yReel )
                {
                    if ( xRow > yRow )
                    {
                        return 1;
                    }

                    if ( xRow < yRow )
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            } );

            foreach ( var symbolGroup in groups )
            {
                if ( symbolGroup.Positions[ 0 ] == 8 )
                {
                    symbolGroup.Positions[ 0 ] = 11;
                }
            }

            // Only the first group with sub type "multiplier" is taken out of the list; when there
            // is none, Remove(null) finds nothing and the list is unchanged.
            SpecialSymbolGroup multGroup = groups.FirstOrDefault( g => g.SubType == "multiplier" );
            groups.Remove( multGroup );

            // Groups without a win count as 0 here.
            double collectWin = groups.Sum( x => x.TotalJackPotWin.GetValueOrDefault() );

            // With groups worth 100 and 250 and a multiplier CollectCount of 3, collectWin becomes
            // 1050 and the groups are rewritten in place to 300 and 750, so later steps and
            // UpdateIconValues see the scaled values.
            if ( multGroup != null )
            {
                collectWin *= multGroup.CollectCount.Value;
                foreach ( var symbolGroup in groups )
                {
                    symbolGroup.TotalJackPotWin = symbolGroup.TotalJackPotWin * multGroup.CollectCount.Value;
                }


                // Entities stopped at position 11 play the collect animation once for its full
                // duration before the icon values update.
                var mult11Entities = _reelEngine.GetReelStopedEntities( 11 );

                actions.Add( new FuncIntervalAction( () =>
                {
                    foreach ( var e in mult11Entities )
                    {
                        _reelEngine.StartAnimation( e, "collect" );
                    }
                }, true ) );
                actions.Add( new EmptyIntervalAction( _reelEngine.IconAnimationHelper.GetEntityAnimDuration( mult11Entities.FirstOrDefault(),
                        "collect" ) ) );
                actions.Add( new FuncIntervalAction( () =>
                {
                    foreach ( var e in mult11Entities )
                    {
                        _reelEngine.StopAnimation( e, "collect" );
                    }
                }, true ) );
                actions.Add( UpdateIconValues( multGroup.CollectCount.Value ) );
            }

            // The display starts at the response total minus everything to be collected, and each
            // cell adds its own win back: a total of 1500 with 1050 to collect starts at 450, then
            // reaches 750 and 1500 after the cells worth 300 and 750.
            double totalWin = response.TotalWin - collectWin;

            // Another type of FS win calculation
            if ( response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched" )
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - collectWin;
            }

            // For a finished "freeRespin" run that contains a "free" group, the starting value
            // also comes from the free-spins total.
            if ( response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished"
                 && response.FreeSpinsInfo.FreeSpinGroups.Any( x => x.Name == "free" ) )
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - collectWin;
            }

            // totalWin is captured by this closure and by the per-cell closures below, which
            // change it, so each cell's step adds to the value left by the previous one.
            actions.Add( new FuncIntervalAction( () =>
            { 
                TotalWinController.ShowTotalWin( totalWin, 600 );
            }, true ) );

            // A fixed one-second pause after showing the starting total, before the first cell
            // begins.
            actions.Add( new EmptyIntervalAction( 1000 ) );


            // Per cell, the steps are: start its win animation, raise the upper node and play the
            // effect, fly the effect for half the win animation, add the win, wait the other half,
            // stop the animation and reset any jackpot, restore the draw order, then pause 50 ms.
            foreach ( SpecialSymbolGroup cell in groups )
            {
                int reel = (int) ( cell.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount );
                int row = (int) ( cell.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount );
                double iconWin = cell.TotalJackPotWin.GetValueOrDefault();

                List<Entity> entities = _reelEngine.GetStopedEntities( reel, row );

                actions.Add( new FuncIntervalAction( () =>
                {
                    foreach ( var e in entities )
                    {
                        _reelEngine.StartAnimation( e, "win" );
                    }
                }, true ) );

                // Draws the upper node just above the bottom node while the effect flies; the step
                // after the jackpot reset puts it just below again.
                actions.Add( new FuncIntervalAction( () =>
                {
                    upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }, true ) );

                var animDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                        "win") / 2;

                var entity = _reelEngine.GetStopedEntities( reel, row ).FirstOrDefault();
                // The holder id is built from reel and row, so reel 2, row 1 looks up
                // "feature_collect_holder_2_1".
                var holder = _root.FindById(string.Format("feature_collect_holder_{0}_{1}", reel, row));

                // The flight starts from the cell centre: the holder position plus half that
                // reel's symbol size, then offset by AnimIconsHolder's position.
                var origin = new Vector2D(
                    holder.TransformModel.Position.X + _reelEngine.InternalConfig.SymbolSizeByReel[ reel ].X / 2,
                    holder.TransformModel.Position.Y + _reelEngine.InternalConfig.SymbolSizeByReel[ reel ].Y / 2 );

                var from =  new Vector2D( origin.X, origin.Y) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                _scene.TransformModel.Position = from;

                // The target is the total-win holder's world position relative to the slot node's
                // first child, divided by that child's scale to get local units; a world offset of
                // (400, 300) at scale 2 becomes (200, 150).
                Vector2D toWorldPosition = totalWinHolder.GetWorldPosition() - _container.Children[ 0 ].GetWorldPosition();
                var to = new Vector2D( toWorldPosition.X / _container.Children[ 0 ].TransformModel.Scale.X, toWorldPosition.Y / _container.Children[ 0 ].TransformModel.Scale.Y );

                var miniAnim = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = animDuration,
                    StartValue = from,
                    EndValue = to,
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };

                // Each interpolated value moves the effect scene, so it travels in a straight line
                // from the cell to the holder.
                miniAnim.ValueChange += pos =>
                {
                    _scene.TransformModel.Position = pos;
                };
                actions.Add( miniAnim );

                // The cell's win is added when the flight ends, and the footer glow plays at the
                // same moment.
                actions.Add( new FuncIntervalAction( () =>
                {
                    totalWin  += iconWin;
                    var win = totalWin;
                    TotalWinController.AddTotalWin( win, iconWin, 600 );
                    animNode.StateMachine.SendEvent( new ParamEvent<string>( "anim" ) );
                }, true ) );

                actions.Add( new EmptyIntervalAction( _reelEngine.IconAnimationHelper.GetEntityAnimDuration( entities.FirstOrDefault(),
                        "win" ) / 2 ) );

                // Copied into locals now so that the closure below uses this cell's values.
                var winType = cell.CollectCount.GetValueOrDefault();
                var prType = cell.SubType;

                actions.Add( new FuncIntervalAction( () =>
                {
                    foreach ( var e in entities )
                    {
                        _reelEngine.StopAnimation( e, "win" );
                    }

                    // Only "jack" cells reset a jackpot counter, passing this cell's CollectCount;
                    // when a multiplier group exists, its CollectCount is passed as well.
                    if ( prType == "jack" && _jackpotCounterProvider != null )
                    {
                        if ( multGroup != null )
                        {
                            _jackpotCounterProvider.ResetJackpotValueWithMultiplier(winType, multGroup.CollectCount.Value );
                        }
                        else
                        {
                            _jackpotCounterProvider.ResetJackpotValue( winType );
                        }
                    }
                }, true ) );

                actions.Add( new FuncIntervalAction( () =>
                {
                    upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));

                }, true ) );

                actions.Add(new EmptyIntervalAction(50));
            }

            // Steps run one after another, so the total duration grows with the number of priced
            // cells.
            return new SequenceAction( actions );

        }
    }
}
