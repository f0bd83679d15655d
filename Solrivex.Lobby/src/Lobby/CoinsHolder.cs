/*
 * Chooses a coin flight animation by the distance it must travel, and swaps the lobby's scene and
 * content out and back in around game loading. CoinsHolder builds its coin nodes only in
 * InitInternal and groups them into per-type lists; both lookups scan one list against a
 * start-to-end distance. Each coin's "anim" enter action is wrapped so that, once its duration has
 * passed, every coin is reset. LobbyResourcesUnloadHelper keeps one unload task and one reload
 * task under a lock, so loading and unloading requests wait for each other instead of overlapping.
 * The node and parent captured by the unload are reused by the next reload.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.BaseViews;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Bonus;
using Solrivex.Features.Coins;
using Solrivex.Features.Common;
using Solrivex.Shared;

namespace Solrivex.Lobby.Lobby
{
    public class CoinsHolder : LazyNodeHolder, ICoinsHolder
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CoinsHolder>();

        /// <summary>
        /// Numbered coin nodes stay null until InitInternal creates them; ResetCoins tolerates
        /// that.
        /// </summary>
        private ICoinNode _coin1;
        private ICoinNode _coin2;
        private ICoinNode _coin3;
        private ICoinNode _coin4;
        private ICoinNode _coin6;
        private ICoinNode _coin7;
        private ICoinNode _coin8;
        private ICoinNode _coin9;

        /// <summary>
        /// Each list must be in ascending Distance order, because selection returns the last coin
        /// before the first one whose Distance exceeds the flight length.
        /// </summary>
        private Dictionary<CoinType, List<ICoinNode>> _coins;

        public CoinsHolder(Game game, IContentManager contentManager, Func<ILifetimeScope> scopeFactory) : base(game,
            contentManager, scopeFactory)
        {
        }

        /// <summary>
        /// _coins is filled only in InitInternal, and the InitIfNeed call comes before every lookup
        /// of it. Passing a CoinType with no entry throws KeyNotFoundException.
        /// </summary>
        public ICoinNode ChooseCoinByDistance(CoinType type, Vector2D start, Vector2D end)
        {
            InitIfNeed();
            
            // Euclidean length of the flight, e.g. from (0,0) to (300,400) gives 500.
            var distance = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
            var coins = _coins[type];
            // Index 0 is the fallback and its own Distance is never compared. If coin2.Distance
            // were 300 and coin3.Distance 600, a flight of 450 returns coin2, 200 returns coin1,
            // and 700 returns coin3.
            var skip = coins[0];
            for (var i = 1; i < coins.Count; i++)
            {
                if (coins[i].Distance > distance)
                {
                    Log.Info($"Coins type {skip.GetType()} was chosen");
                    return skip;
                }

                skip = coins[i];
            }

            Log.Info($"Coins type {skip.GetType()} was chosen");
            return skip;
        }

        /// <summary>
        /// Uses the same selection as ChooseCoinByDistance, but returns the chosen coin's runtime
        /// type paired with this holder, not the coin node itself.
        /// </summary>
        public (Type, Node) GetCoinType(CoinType type, Vector2D start, Vector2D end)
        {
            InitIfNeed();
            var distance = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
            var coins = _coins[type];
            var skip = coins[0];
            for (var i = 1; i < coins.Count; i++)
            {
                if (coins[i].Distance > distance)
                {
                    Log.Info($"Coins type {skip.GetType()} was chosen");
                    return (skip.GetType(), this);
                }

                skip = coins[i];
            }

            Log.Info($"Coins type {skip.GetType()} was chosen");
            return (skip.GetType(), this);
        }

        /// <summary>
        /// Resets every created coin, not only the one whose animation finished, because each
        /// wrapped enter action calls this.
        /// </summary>
        public void ResetCoins()
        {
            _coin1?.Root_default();
            _coin2?.Root_default();
            _coin3?.Root_default();
            _coin4?.Root_default();
            _coin6?.Root_default();
            _coin7?.Root_default();
            _coin8?.Root_default();
            _coin9?.Root_default();
        }

        /// <summary>
        /// List order below is significant: for Straight, _coin6 is checked before _coin4, so
        /// _coin6 is the short-distance fallback.
        /// </summary>
        protected override void InitInternal(ILifetimeScope scope)
        {
            var viewFactory = scope.Resolve<IViewFactory>();
            
            _coin1 = PrepareCoin<Features.Coins.Coin1>(viewFactory);
            _coin2 = PrepareCoin<Coins>(viewFactory);
            _coin3 = PrepareCoin<Features.Coins.Coin3>(viewFactory);
            _coin4 = PrepareCoin<Features.Coins.Coin4>(viewFactory);
            _coin6 = PrepareCoin<Features.Coins.Coin6>(viewFactory);
            _coin7 = PrepareCoin<Features.Coins.Coin7>(viewFactory);
            _coin8 = PrepareCoin<Features.Coins.Coin8>(viewFactory);
            _coin9 = PrepareCoin<Features.Coins.Coin9>(viewFactory);

            _coins = new Dictionary<CoinType, List<ICoinNode>>
            {
                {
                    CoinType.Spiral, new List<ICoinNode>
                    {
                        _coin1,
                        _coin2,
                        _coin3,
                    }
                },
                {
                    CoinType.Straight, new List<ICoinNode>
                    {
                        _coin6,
                        _coin4,
                    }
                },
                {
                    CoinType.Glow, new List<ICoinNode>
                    {
                        _coin7,
                    }
                },
                {
                    CoinType.BigGlow, new List<ICoinNode>
                    {
                        _coin8,
                    }
                },
                {
                    CoinType.LargeCoins, new List<ICoinNode>
                    {
                        _coin9,
                    }
                },
            };
        }

        /// <summary>
        /// Creates the view and wraps its animation before it is attached. AddChild is marshalled
        /// onto the Game's context, so the caller may be on another thread.
        /// </summary>
        private ICoinNode PrepareCoin<T>(IViewFactory viewFactory) where T : Node, ICoinNode
        {
            var coin = viewFactory.CreateView<T>();
            
            SubscribeForReset(coin);
            
            ContextMarshaller.Marshal(Game, () => AddChild(coin));
            return coin;
        }
        
        
        private void SubscribeForReset(ICoinNode node)
        {
            // Only an "anim" state whose enter action is an interval action gets wrapped. Any
            // other action is left untouched, so that coin never triggers ResetCoins.
            if (node.RootNode.StateMachine.FindStateById<BaseState>("anim")?.EnterAction is AbstractIntervalAction enterAction) 
            {
                // Runs the original animation alongside a wait of equal Duration followed by
                // ResetCoins. For example, a 1.2 s animation resets all coins 1.2 s after the
                // state is entered.
                node.RootNode.StateMachine.FindStateById<BaseState>("anim").EnterAction =
                    new ParallelAction(enterAction,
                        new SequenceAction(
                            new EmptyIntervalAction(enterAction.Duration),
                            new FuncIntervalAction(() => ResetCoins())
                        )
                    );
            }
        }
    }

    /// <summary>
    /// Serialises lobby unloading (before a game loads) and reloading (after it unloads), so the
    /// two never run at the same time.
    /// </summary>
    class LobbyResourcesUnloadHelper
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(LobbyResourcesUnloadHelper));

        private readonly IResourceManager _resourceManager;
        private readonly LobbyController _lobbyController;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        /// <summary>
        /// Set by UnloadContent and read by ReloadContent, so a reload expects an earlier unload to
        /// have captured them.
        /// </summary>
        private BaseNode _coreParent;
        private BaseNode _unloadedNode;

        /// <summary>
        /// Both tasks start out completed, so the first call finds no work in flight and starts its
        /// own.
        /// </summary>
        private Task _unloadingTask = Task.FromResult(true);
        private Task _reloadingTask = Task.FromResult(true);

        private readonly object _unloadingLock = new object();

        public LobbyResourcesUnloadHelper(IResourceManager resourceManager, LobbyController lobbyController, ILifetimeScope lifeTimeScope)
        {
            _resourceManager = resourceManager;
            _lobbyController = lobbyController;
            _deviceInfoProvider = lifeTimeScope.Resolve<IDeviceInfoProvider>();
        }

        /// <summary>
        /// If an unload is already running, the caller just awaits it, so repeated calls share one
        /// task. A running reload is awaited first, and the loop then re-checks under the lock.
        /// Otherwise a new unload is started.
        /// </summary>
        public async Task HandleGameLoading()
        {
            while (true)
            {
                bool shouldFinish;
                Task toWait;
                //Locks should not be big, not to block other calls 
                lock (_unloadingLock)
                {
                    if (!_unloadingTask.IsCompleted)
                    {
                        toWait = _unloadingTask;
                        shouldFinish = true;

                    }
                    else if (!_reloadingTask.IsCompleted)
                    {
                        toWait = _reloadingTask;
                        shouldFinish = false;
                    }
                    else
                    {
                        _unloadingTask = Task.Run(UnloadContent);
                        toWait = _unloadingTask;
                        shouldFinish = true;
                    }
                }

                // Awaiting outside the lock lets the other handler inspect and start tasks
                // meanwhile.
                await toWait.ConfigureAwait(false);

                if (shouldFinish)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of HandleGameLoading with the roles swapped: it joins a running reload, waits out
        /// a running unload and re-checks, or starts a reload.
        /// </summary>
        public async Task HandleGameUnloading() {
            while (true)
            {
                bool shouldFinish;
                Task toWait;
                //Locks should not be big, not to block other calls 
                lock (_unloadingLock)
                {
                    if (!_reloadingTask.IsCompleted)
                    {
                        toWait = _reloadingTask;
                        shouldFinish = true;

                    }
                    else if (!_unloadingTask.IsCompleted)
                    {
                        toWait = _unloadingTask;
                        shouldFinish = false;
                    }
                    else
                    {
                        _reloadingTask = Task.Run(ReloadContent);
                        toWait = _reloadingTask;
                        shouldFinish = true;
                    }
                }

                await toWait.ConfigureAwait(false);

                if (shouldFinish)
                {
                    break;
                }
            }
        }
        
        private async Task UnloadContent()
        {
            using (new TimeMeter(ts => Log.Info($"UnloadContent {ts.TotalMilliseconds}ms")))
            {

                // The lobby view's parent is detached from its own parent, and both are kept for
                // ReloadContent.
                _coreParent = _lobbyController.View.Parent.Parent;
                _unloadedNode = _lobbyController.View.Parent;
                _unloadedNode.Hidden = true;

                // The High Roller Room mode keeps its current position. Every other mode is moved
                // to LobbyPosition.Games first.
                if (!(_lobbyController.CurrentMode is Modes.HighRollerRoom.HighRollerRoomMode))
                    await _lobbyController.SetMode(LobbyPosition.Games).ConfigureAwait(false);
                    
                // When the parent is not initialized, the node is only hidden and nothing is
                // removed, deinitialized or unloaded.
                if (_coreParent.IsInitialized)
                {
                    _lobbyController.View.BgSound_stop();
                    Log.Info("Started Removing child");
                    _coreParent.Marshal(() => _coreParent.RemoveChild(_unloadedNode, ComponentRemoveMode.Remove));
                    // On the "macos" platform, Deinitialize runs on the Game's context. Elsewhere
                    // it runs on a thread-pool task.
                    var shouldDeinitInUIThread = await ShouldDeinitInUIThread().ConfigureAwait(false);
                    if (shouldDeinitInUIThread)
                    {
                        await Pulse.SwitchContext.To(_coreParent.Game);
                        using (new TimeMeter(ts => Log.Info($"Deinitialize Lobby {ts.TotalMilliseconds}ms")))
                        {
                            Log.Info("Started Deinit");
                            _unloadedNode.Deinitialize();
                        }
                    }
                    else
                    {
                        using (new TimeMeter(ts => Log.Info($"Deinitialize Lobby {ts.TotalMilliseconds}ms")))
                        {
                            await Task.Run(() =>
                            {
                                Log.Info("Started Deinit");
                                _unloadedNode.Deinitialize();
                            }).ConfigureAwait(false);
                        }
                    }

                    using (new TimeMeter(ts => Log.Info($"Unload ContentManagers {ts.TotalMilliseconds}ms")))
                    {
                        // Content managers are unloaded only after the node is deinitialized, on
                        // the parent's context.
                        _coreParent.Marshal(() =>
                        {
                            Log.Info("Started Unload content");
                            _resourceManager.GetContentManager("Lobby.zip").UnLoad();
                            _resourceManager.GetContentManager("Login.zip").UnLoad();
                        });
                    }
                }
            }
        }

        private async Task<bool> ShouldDeinitInUIThread() {
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            return deviceInfo.Platform == "macos";
        }

        private async Task ReloadContent()
        {
            using (new TimeMeter(ts => Log.Info($"ReloadContent {ts.TotalMilliseconds}ms")))
            {
                // Initialize runs off the UI context. Only re-attaching and unhiding are
                // marshalled back, after it completes.
                var initTask = Task.Run(() =>
                {
                    using (new TimeMeter(ts => Log.Info($"InitializeLobby {ts.TotalMilliseconds}ms")))
                    {
                        _unloadedNode.Initialize();
                    }
                });

                await initTask.ConfigureAwait(false);
                _coreParent.Marshal(() =>
                {
                    _coreParent.AddChild(_unloadedNode);
                    _unloadedNode.Hidden = false;
                });

                // Sound and icon are restored after the node is queued back, undoing BgSound_stop
                // from UnloadContent.
                _lobbyController.View.BgSound_play();
                _lobbyController.UpdateIcon();
            }
        }
    }
}
