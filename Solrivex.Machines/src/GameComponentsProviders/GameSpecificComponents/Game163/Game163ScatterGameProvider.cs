/*
 * Runs the game-specific scatter bonus on top of the shared scatter provider. When a spin state is
 * entered with an accepted bonus response, it builds the bonus node, scene and game, subscribes to
 * their events and starts the game. While a bonus update has no next round or its next round is
 * below 3, it plays an interval-action sequence on the reels. That sequence turns the wheel symbol
 * into the selected prize icon with its value and, unless the bonus has finished, animates the
 * activated symbol and brings the wheel controls back. When the bonus finishes, its results are
 * copied into the current spin response before the base finishing logic runs.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using MinigameEngine;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Messaging;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using MinigameEngine.Resources;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using MinigameEngine.Execute.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    class Game163ScatterGameProvider:ScatterGameProvider
    {
        /// <summary>
        /// Drives one action sequence at a time on the game node's frame pulse; each bonus update
        /// assigns it a new sequence.
        /// </summary>
        private ActionActivator _activator;
        private ServiceContainer _container;
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        private IGameResourcesProvider _gameResourceProvider;
        private Node _gameNode;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ITotalWinController _totalWinController;
        private IMultiSceneIconResourceProvider _iconResourceProvider;

        protected readonly IIconsSoundModel _iconSoundModel;

        /// <summary>
        /// The controller is looked up on first access and then cached, so it relies on _container
        /// having been set by the constructor.
        /// </summary>
        protected ITotalWinController TotalWinController {
            get
            {
                 if (_totalWinController == null)
                 {
                     _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                 }
                 return _totalWinController;
            }
        }
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IFadeReelsProvider _fadeReelsProvider;
        private SlotSession _slotSession;
        private Random _rnd = new Random();
        private Node _bonusWheel;
        private readonly IReelSoundModel _reelsSoundModel;
        // icon names and their IDs on server
        private Dictionary<string, int> _iconIds = new Dictionary<string, int>()
        {
            {"credits",32}, {"mult",25},
            {"Mini",33},{"Minor",34}, {"FG0",26},{"FG1",27},{"FG2",28},{"FG3",29},
            {"SFG0", 26}, {"SFG1", 27}, {"SFG2", 28}, {"SFG3", 29},{"GFG0", 26}, 
            {"GFG1", 27}, {"GFG2", 28}, {"GFG3", 29}
        };
        /// <summary>
        /// Results cast with "as" are null when the registered service has a different type.
        /// </summary>
        public Game163ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId ="slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _slotSession = container.GetService<SlotSession>();
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // The game node has to be fetched first because the activator is bound to its frame
            // pulse.
            _activator = new ActionActivator(_gameNode.FramePulse);
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {

            // A null _gameTypes accepts every bonus type, and a null response type is matched as
            // an empty string.
            if (BonusResponse != null && (_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
            {
                // Each bonus gets its own cancellation source, whose token is shared by the scene
                // and the game.
                _cancellationTokenSource = new CancellationTokenSource();
                var miniGameService = CreateMiniGameService();
                var gameModeType = GetBonusIdForType();
                var configManager = CreateConfigManager();
                var configuration = GetConfiguration(configManager, GetConfigTemplateWithFallback(configManager, gameModeType));
                // The bonus content lives in a new node with draw order 700, placed under
                // "bonusMovingNode".
                _bonusNode = new Node(_root.Game) {DrawOrder = 700};
                _root.FindById("bonusMovingNode").AddChild(_bonusNode);

                var bonusContext = new BonusContext
                    {StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>()};
                // Stays null when no external scene ids were given.
                var externalResEntities =
                    ExternalScenesIds?.Select(id => new NodeWrapper(_root.FindById(id))).ToList<IResourceEntity>();

                BonusScene = new BonusScene(new NodeWrapper(_bonusNode), configuration, CreateResourceManager(gameModeType), bonusContext, externalResEntities,
                    _cancellationTokenSource.Token, this);
                BonusGame = new Features.Bonus.NewBonusGame(BonusScene, configuration, miniGameService, bonusContext, _cancellationTokenSource.Token,
                    UpdateBonusFinishPropertiesWithCurrent(), BonusResponse.type);
                // All handlers are attached before Start, so events raised while the game starts
                // are received.
                BonusGame.ServerException += OnServerExceptionInternal;
                OnBonusCreated();
                BonusScene.BonusFinishing += OnBonusFinishingInternal;
                BonusScene.BonusShown += OnBonusStartedInternal;
                BonusScene.BonusFinished += OnBonusFinishedInternal;
                BonusScene.BonusUpdated += OnBonusUpdatedInternal;

                BonusGame.Start(BonusResponse);
            }
        }

        protected override Task OnBonusUpdated()
        {
            // From next round 3 onward, the base behaviour is used. For example, next round 2 or
            // no next round runs the wheel transform below, while round 3 defers to the base.
            if (BonusGame.BonusResponse.nextRound != null &&
               BonusGame.BonusResponse.nextRound.roundNumber >= 3)
                return base.OnBonusUpdated();
            // after second fs available - show icon
            var specGroup = BonusGame.BonusResponse.result.SpecGroups.FirstOrDefault(g => g.Type == "Activated");
            var lastWheelGroup = BonusGame.BonusResponse.result.SpecGroups.FirstOrDefault(g => g.Type == "LastWheel");

            // A "retrigger" view uses the current free spins name instead, and the resulting type
            // must be a key in _iconIds, or the dictionary lookup throws.
            var type = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().view == "retrigger"? _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name: 
                BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().view;
            var specPos = specGroup.FirstPosition;
            var wheelPosition = lastWheelGroup.FirstPosition;
            var reel = _reelEngine.GetReelByPosition(wheelPosition);
            var line = _reelEngine.GetLineByPosition(wheelPosition);
            var wheelEntity = _reelEngine.GetReelStopedEntities(wheelPosition).FirstOrDefault();
            // A temporary entity with the prize icon is created on the same reel and line as the
            // wheel symbol.
            var newEntity = _reelEngine.CreateEntity(reel, line, _iconIds[type],
                _iconResourceProvider, "WheelEntity");
            var posOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
            newEntity.AddComponent("Position",
                new Pulse.Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + posOffset.X,
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line+ posOffset.Y));
            // The entity stays hidden until the first step registers it and starts its transform.
            newEntity.AddComponent("Visible", false);
            var actions = new List<AbstractIntervalAction>();
            var totalValue =
                BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().totalValue;
            // The sound is stopped before it is played so it restarts, and the new entity is shown
            // while the wheel symbol is hidden.
            actions.Add(new FuncIntervalAction(() =>
            {
                newEntity.Register();
                var des = new MultiSceneIconValueDescription("icon_txt", totalValue,
                    wheelPosition);
                newEntity.AddComponent("IconValue", des);
                newEntity.AddComponent("NeedUpdate", true);
                _reelsSoundModel.GetSoundInstance("transform")?.Stop("");
                _reelsSoundModel.GetSoundInstance("transform")?.Play("");
                _reelEngine.StartAnimation(newEntity, "wheelTransform");
                newEntity.AddComponent("Visible", true);
                wheelEntity.AddComponent("Visible", false);
            }));
            // Waits for as long as the transform animation defined for the prize icon id.
            actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(_iconIds[type], "wheelTransform")));
            // The original wheel entity takes over the prize icon and value, and NeedUpdate makes
            // its label render again.
            actions.Add(new FuncIntervalAction(() =>
            {
                wheelEntity.AddComponent("DrawableIndex", _iconIds[type]);
                wheelEntity.AddComponent("Visible", true);
                var des = new MultiSceneIconValueDescription("icon_txt", totalValue,
                    wheelPosition);
                wheelEntity.AddComponent("IconValue", des);
                wheelEntity.AddComponent("NeedUpdate", true);
            }));
            actions.Add(new EmptyIntervalAction(10));
            // The temporary entity is removed only after the original wheel entity has been shown
            // as the prize icon.
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("transform")?.Stop("");
                _reelEngine.StopAnimation(newEntity, "wheelTransform");
                newEntity.Unregister();
            }));
            actions.Add(new EmptyIntervalAction(500));
            // These steps run only while the bonus continues.
            if (!BonusGame.BonusResponse.BonusFinished)
            {
                var entity = _reelEngine.GetReelStopedEntities(specPos).FirstOrDefault();
                // The activated symbol's icon id is read when the sequence is built, not when its
                // steps run.
                var newId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _iconSoundModel.GetIconSound(newId).Stop("");
                    _iconSoundModel.GetIconSound(newId).Play("");
                    _reelEngine.StartAnimation(entity, "anim");
                }));
                // Keeps the activated symbol's animation running for its full length before it is
                // stopped.
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _iconSoundModel.GetIconSound(newId).Stop("");
                    _reelEngine.StopAnimation(entity, "anim");
                }));

                actions.Add(new EmptyIntervalAction(500));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // The round visuals are switched to the wheel and the wheel button is enabled
                    // again, so the next spin can be made.
                    BaseStateExtension.SwitchToState(BonusNode.FindById("round").StateMachine, "show_Wheel");
                    BaseStateExtension.SwitchToState(BonusNode.FindById("round_bg").StateMachine, "show_Wheel");
                    BonusNode.FindById("wheelBtn").IsTouchable = true;
                }));
            };
            

            // The new sequence replaces any action the activator held, and the returned task
            // finishes after a delay equal to the sequence duration.
            _activator.Action = new SequenceIntervalAction(actions);
            _activator.Start();
            return Task.Delay((_activator.Action as AbstractIntervalAction).Duration);
        }
        protected override async Task OnBonusFinishing()
        {
            // Results are written into the response first, so the base finishing logic sees the
            // bonus outcome.
            ProcessBonusResults();
            await base.OnBonusFinishing();
        }

        /// <summary>
        /// Spec groups that should be shown on stop icon screen after bonus finished
        /// </summary>
        protected virtual void ProcessBonusResults()
        {
            var freeSpinSymbols = BonusGame.BonusResponse.currentRound.selectedButtons;
            // The total win is overwritten and win positions are reset, so only positions added
            // below remain.
            StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            StateMachine.CurrentResponse.WinPositions = new List<ReelWinPostion>();
            // An empty or missing win name leaves the existing BigWinName unchanged.
            if (!string.IsNullOrEmpty(BonusGame.BonusResponse?.result?.WinName))
            {
                StateMachine.CurrentResponse.BigWinName = BonusGame.BonusResponse?.result?.WinName;
            }
            if (BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                // Bonus groups are appended to any groups the response already holds.
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var g in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(g);
                    // A SymbolPrize group whose subtype contains "FG" or "retrigger" adds a free
                    // spins win at its first position. For example, a SubType of "SFG2" matches.
                    if (g.Type == "SymbolPrize" &&
                        (g.SubType.Contains("FG") || g.SubType.Contains("retrigger")))
                    {
                        ReelWinPostion winPos = new ReelWinPostion();
                        winPos.Positions = new List<int>();
                        winPos.Positions.Add(g.FirstPosition);
                        winPos.Type = "freespins";
                        // Every added free spins win uses this same symbol id, whichever subtype
                        // matched.
                        winPos.SymbolId = 26;
                        StateMachine.CurrentResponse.WinPositions.Add(winPos);
                    }
                }
            }
        }
    }
}
