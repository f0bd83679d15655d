/*
 * Runs the scatter mini-game when the current spin response carries ScatterInfo. On state entry it
 * builds the config, scene node, resources, service and NewBonusGame, hooks the scene events and
 * starts the game. When the bonus finishes, it writes free-spins, bonus, scatter and
 * special-symbol data from the bonus response back onto the spin response. It then clears
 * ScatterInfo and resumes the state machine. _freeSpinTypes decides whether a finish adds free
 * spins: when null, every finish does; otherwise only a selected button of a listed type does.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Solrivex.Features.Bonus;
    using Solrivex.Features.Bonus.Interface;
    using Solrivex.Features.Bonus.Wrappers;
    using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
    using Solrivex.Common.Services;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
    using MinigameEngine;
    using MinigameEngine.Components;
    using MinigameEngine.Configuration.Elements;
    using MinigameEngine.Messaging;
    using MinigameEngine.Resources;
    using Pulse;
    using Pulse.Content;
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.NetAPI;
   

    internal class NewScatterGameProvider : BaseMiniGameProvider
    {
        /// <summary>
        /// Id of the child content manager, under the root, that supplies scatter resources; "slot"
        /// by default.
        /// </summary>
        protected readonly string _scatterContentManagerId;
        /// <summary>
        /// Null means every finish adds free-spins info.
        /// </summary>
        protected readonly List<string> _freeSpinTypes;
        /// <summary>
        /// Passed to NewBonusGame when the game is created.
        /// </summary>
        protected readonly bool _skipLastRound;

        public NewScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null, bool skipLastRound = false) : base(container, "scatter", gameTypes, externalScenesIds, hideSlot, hideHud, gameTypeToBonusId)
        {
            _scatterContentManagerId = scatterContentManagerId;
            _freeSpinTypes = freeSpinTypes;
            _skipLastRound = skipLastRound;
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // A null _gameTypes accepts any type; a null response type is compared as the empty
            // string.
            if (this.BonusResponse != null && (this._gameTypes == null || this._gameTypes.Contains(this.BonusResponse.type ?? string.Empty)))
            {
                // A fresh token source for each run; its token goes to both the scene and the
                // game.
                this._cancellationTokenSource = new System.Threading.CancellationTokenSource();

                IMiniGameService miniGameService = this.CreateMiniGameService();

                string bonusId = this.GetBonusIdForType();


                IHierarchicContentManager configManager = this.CreateConfigManager();

                // The template for bonusId is resolved against the config content manager, with
                // whatever fallback GetConfigTemplateWithFallback applies.
                BonusConfiguration configuration = GetConfiguration(configManager, GetConfigTemplateWithFallback(configManager, bonusId));

                // Draw order 700 is fixed for the scatter layer. The node is placed under
                // "bonusMovingNode", so that node must exist in the root.
                this._bonusNode = new Node(this._root.Game) { DrawOrder = 700 };

                this._root.FindById("bonusMovingNode").AddChild(_bonusNode);

                BonusContext bonusContext = new BonusContext() { StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>() };

                // Each external scene id is looked up under the root and wrapped; with no ids, the
                // scene gets null.
                List<IResourceEntity> externalScenes = ExternalScenesIds != null ?
                    ExternalScenesIds.Select(id => (IResourceEntity)new NodeWrapper(_root.FindById(id))).
                    ToList() : null;


                BonusScene = new BonusScene(new NodeWrapper(this._bonusNode), configuration,
                  CreateResourceManager(bonusId), bonusContext,
                   externalScenes, this._cancellationTokenSource.Token, this);


                // Takes the bonus type and _skipLastRound, plus the finish properties taken from
                // the current state.
                BonusGame = new NewBonusGame(BonusScene,configuration, miniGameService, bonusContext,
                    this._cancellationTokenSource.Token, UpdateBonusFinishPropertiesWithCurrent(), BonusResponse.type, _skipLastRound);

                BonusGame.ServerException += OnServerExceptionInternal;

                // OnBonusCreated runs before the scene events are attached and before Start.
                this.OnBonusCreated();

                // The handlers are attached before Start, so they are in place when the game
                // begins.
                this.BonusScene.BonusFinishing += OnBonusFinishingInternal;
                this.BonusScene.BonusShown += OnBonusStartedInternal;
                this.BonusScene.BonusFinished += OnBonusFinishedInternal;
                this.BonusScene.BonusUpdated += OnBonusUpdatedInternal;

                this.BonusGame.Start(this.BonusResponse);
            }
        }

        /// <summary>
        /// bonusId does not choose the content here; resources always come from the
        /// _scatterContentManagerId child of the root.
        /// </summary>
        public override IResourceManager CreateResourceManager(string bonusId = "")
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            var displayConfiguration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;

            return new BonusResourceManager(slotContentManagerProvider.GetRootContentManager().GetById(_scatterContentManagerId), displayConfiguration);
        }


        public override IMiniGameService CreateMiniGameService()
        {
            var apiService = Container.GetService<Solrivex.Common.Services.ISlotsApiService>();
            var sessionHolder = Container.GetService<Solrivex.Network.Services.ISessionHolder>();
            // The scatter service receives the slots API and the session holder.
            return new ScatterService(Container, apiService, sessionHolder);
        }

        public override IHierarchicContentManager CreateConfigManager()
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            return slotContentManagerProvider.GetConfigContentManager();
        }

        /// <summary>
        /// Because this returns ScatterInfo, clearing ScatterInfo on finish makes the guard in
        /// OnStateEntered fail for the same response.
        /// </summary>
        public override IBonusResponse BonusResponse
        {
            get { return StateMachine.CurrentResponse.ScatterInfo; }
        }

        protected override void OnBonusStarted()
        {
            DynamicDrawOrdersProvider drawOrdersProvider = Container.GetService<DynamicDrawOrdersProvider>();

            // The draw-order changes are made only when that provider is registered.
            if (drawOrdersProvider != null)
            {
                drawOrdersProvider.ShowLogoUnderScatter();
                drawOrdersProvider.ShowHudUnderScatter();
                drawOrdersProvider.ShowScatterUnderContests();
            }
        }

        public override string GetConfigTemplate(string miniGameId = "")
        {
            // E.g. "2" gives "scatter2.json", and the default empty id gives "scatter.json".
            return string.Format("scatter{0}.json", miniGameId);
        }

        protected override async Task OnBonusFinishing()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            // With a type list but no selected buttons, no free-spins info is added.
            if (_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }
            else if (selectedButtons != null)
            {
                var fsButton = selectedButtons.FirstOrDefault(button => _freeSpinTypes.Contains(button.type));

                if (fsButton != null)
                {
                    AddFreeSpinInfo();
                }
            }

            // The bonus response's own infos replace the spin response's only when they are
            // non-null.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            if (BonusGame.BonusResponse.BonusInfo != null)
            {
                StateMachine.CurrentResponse.BonusInfo = BonusGame.BonusResponse.BonusInfo;
            }

            if (BonusGame.BonusResponse.ScatterInfo != null)
            {
                StateMachine.CurrentResponse.ScatterInfo = BonusGame.BonusResponse.ScatterInfo;
            }

            // Special-symbol groups are copied only when the result has them.
            if (BonusGame.BonusResponse.result != null && BonusGame.BonusResponse.result.SpecGroups != null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = BonusGame.BonusResponse.result.SpecGroups;
            }

            // Done after the copy above, so ScatterInfo always ends up null before resuming.
            StateMachine.CurrentResponse.ScatterInfo = null;

            StateMachine.Resume();
        }

        /// <summary>
        /// Replaces FreeSpinsInfo with a "started" session whose group count is the last selected
        /// value. E.g. a previous UsedCount of 3 and TotalFreeSpins of 10, with a selected value of
        /// 8, give Count 8, UsedCount 3 and TotalFreeSpins 10.
        /// </summary>
        protected virtual void AddFreeSpinInfo()
        {
            var finishedArgs = BonusGame.FinishedArgs;

            FreeSpinsInfo bonusFsInfo = null;

            if (StateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                bonusFsInfo = StateMachine.CurrentResponse.FreeSpinsInfo;
            }

            StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo()
            {
                CurrentFreeSpinsGroup = new FreeSpinsGroup()
                {
                    Name = "free",
                    Count = finishedArgs.LastSelectedValue,
                    Bet = BonusGame.BonusResponse.result?.bet
                },
                Event = "started",
                Name = finishedArgs.LastSelectedView,
                InitialFrom = "BASE_GAME"
            };

            // Progress from an already running session carries over into the new info.
            if (bonusFsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = bonusFsInfo.CurrentFreeSpinsGroup.UsedCount;
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = bonusFsInfo.TotalFreeSpins; 
            }

            // The server's event, when sent, replaces "started".
            StateMachine.CurrentResponse.FreeSpinsInfo.Event = BonusGame.BonusResponse.FreeSpinsInfo != null ? BonusGame.BonusResponse.FreeSpinsInfo.Event : StateMachine.CurrentResponse.FreeSpinsInfo.Event;

            var modeProvider = Container.GetService<IFreeSpinsModeProvider>();
            // The mode follows the selected view, but only if a mode provider exists and the view
            // is not empty.
            if (modeProvider != null && !string.IsNullOrEmpty(finishedArgs.LastSelectedView))
            {
                modeProvider.SetMode(finishedArgs.LastSelectedView);
            }

            // Server free-spins info, when present, replaces everything built above; the mode set
            // earlier stays.
            if(BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            // Re-buy info is copied only when the bonus response has it.
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
        }
    }
}
