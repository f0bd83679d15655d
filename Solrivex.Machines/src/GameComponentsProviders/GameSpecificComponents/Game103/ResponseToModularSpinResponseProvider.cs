/*
 * Sends a spin request for a modular slot machine and turns the server result into a
 * ModularSpinResponse that carries per-module reel states. The endpoint is chosen from the
 * session: tutorial first, then extra bet, then a regular spin. Handled request failures become
 * fake responses built from initial reels or icons and tagged with an ErrorLevel. A lazily
 * resolved reels holder keeps the view reels captured when a free spins feature whose name
 * contains "hot" starts or is added. Those reels replace the live view reels in every response
 * until that feature finishes or a non-hot free spins group switches. Gifts found in the result
 * are forwarded to the user info holder.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Machines.Bonus;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Solrivex.Machines.Slots.Cheat;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Analytics.Controller;
using Solrivex.Machines.Slots.Common.Analytics.Processor;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common.Footer;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    using AnimationBasedGameEngine = global::Solrivex.Machines.Slots.AnimationBasedGameEngine.AnimationBasedGameEngine;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// TIn is the server-side type of MachineState.AdditionalData, and TOut is the internal type
    /// produced from it by the converter resolved in the constructor.
    /// </summary>
    internal class ResponseToModularSpinResponseProvider<TIn, TOut> : BaseSlotResponseProvider
    {
        /// <summary>
        /// Backing field for FastSpinController, filled on first access.
        /// </summary>
        private FastSpinsController _fastSpinController;

        protected readonly ISlotsApiService SlotsApiService;
        protected readonly ISlotCheatComponent SlotCheatComponent;
        protected readonly IInitialReelsProvider InitialReelsProvider;
        protected readonly IGameConfigProvider GameConfig;
        protected readonly IAnalyticsService AnalyticsService;
        protected readonly IResponseConverter<List<WinLineDTO>, List<Line>> _winLineConverter;
        protected readonly IResponseConverter<List<WinPositionDTO>, List<ReelWinPostion>> _winPositionsConverter;
        protected readonly IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>>
            _specialSymbolGroupsConverter;
        /// <summary>
        /// Converts the generic AdditionalData payload. It is used both for the top-level response
        /// and for every module state built during free spins.
        /// </summary>
        protected readonly IResponseConverter<TIn, TOut> _additionalDataConverter;
        protected readonly IGameParams SlotParams;
        private readonly INotEnoughBalanceHandler _balanceHandler;

        private readonly SlotAnalytics _slotAnalytics;

        /// <summary>
        /// Backing field for ReelsSaver. The holder keeps SavedReels from one spin to the next, so
        /// the state outlives a single ToInternalResponse call.
        /// </summary>
        private Game103ReelsSaver _reelsSaver;

        /// <summary>
        /// Resolves the controller on first use and caches it; while the container returns null,
        /// the lookup repeats on each access.
        /// </summary>
        private FastSpinsController FastSpinController
        {
            get
            {
                return _fastSpinController ?? (_fastSpinController = Container.GetService<FastSpinsController>());
            }
        }

        /// <summary>
        /// Lazily resolved in the same way; callers still check for null because the container
        /// lookup may yield nothing.
        /// </summary>
        private Game103ReelsSaver ReelsSaver
        {
            get
            {
                if (_reelsSaver == null)
                {
                    _reelsSaver = Container.GetService<Game103ReelsSaver>();
                }

                return _reelsSaver;
            }
        }

        protected readonly IResponseConverter<List<SubstituteViewDTO>, List<SubstituteReelViews>>
            _substituteReelViewsConverter;
        
        private IUserInfoHolder _userInfoHolder;
        private readonly GameOperation _gameOperation;

        /// <summary>
        /// Resolves every service and converter once, so later requests only read these fields. The
        /// timing entry registered here is the one DoRequest begins and ends around each server
        /// call.
        /// </summary>
        public ResponseToModularSpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService) : base(c)
        {
            SlotsApiService = slotsApiService;
            SlotCheatComponent = c.GetService<ISlotCheatComponent>();
            SlotParams = slotParams;
            GameConfig = c.GetService<IGameConfigProvider>();
            InitialReelsProvider = c.GetService<IInitialReelsProvider>();
            AnalyticsService = Container.GetService<IAnalyticsService>();
            _slotAnalytics = Container.GetService<SlotAnalytics>();
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("SpinResponseDuration",
                new AvgMinMaxProcessor());
            var responseConverterProvider = Container.GetService<ReelNetApi.ResponseConverterProvider>();
            _winLineConverter = responseConverterProvider.GetConverter<List<WinLineDTO>, List<Line>>();
            _winPositionsConverter = responseConverterProvider.GetConverter<List<WinPositionDTO>, List<ReelWinPostion>>();
            _specialSymbolGroupsConverter =
                responseConverterProvider.GetConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>>();
            _substituteReelViewsConverter = responseConverterProvider.GetConverter<List<SubstituteViewDTO>, List<SubstituteReelViews>>();
            _additionalDataConverter = responseConverterProvider.GetConverter<TIn, TOut>();
            _balanceHandler = c.GetService<INotEnoughBalanceHandler>();
            _userInfoHolder = c.GetService<IUserInfoHolder>();
            _gameOperation = c.GetService<GameOperation>();
        }

        /// <summary>
        /// Builds SpinParams from the current slot session and sends them. Errors are mapped to
        /// fake responses, or not-enough-balance is handled, or the call is retried. Gifts are then
        /// applied and the server result is converted with ToInternalResponse.
        /// </summary>
        public override async Task<ISpinResponse> DoRequest(bool isFreeSpin = true)
        {
            var slotSession = Container.GetService<Common.SlotSession>();
            // FastSpin reflects the controller at request time, and Cheat is read here before the
            // calls below clear the cheat state, so it travels with this request only.
            var spinParams = new SpinParams()
            {
                BetType = slotSession.BetType,
                Bet = slotSession.CurrentBet.Bet,
                Lines = slotSession.CurrentLine,
                Volatility = slotSession.CurrentVolatility,
                MachineId = SlotParams.GameId,
                FreeSpin = isFreeSpin,
                Cheat = SlotCheatComponent.GetSlotCheat(),
                FastSpin = FastSpinController.IsFastSpinsEnable
            };
            SlotCheatComponent.SetCheatType(SpinCheat.None);
            SlotCheatComponent.ResetCheat();

            var request = new SpinRequest()
            {
                SpinParams = spinParams,
            };

            // Stays null if the await throws; the checks after the catch blocks rely on that.
            SpinResultResponse<TIn> spinResult = null;

            // Only NotEnoughBalanceException is kept here; its handling runs after the try/catch
            // instead of returning directly.
            Exception error = null;

            try
            {
                _slotAnalytics.Begin("SpinResponseDuration");

                // Tutorial takes precedence: a tutorial session on an extra bet still uses
                // TutorialSpin.
                if (slotSession.IsTutorial)
                {
                    spinResult = await SlotsApiService.TutorialSpin<TIn>(request).ConfigureAwait(false);
                }
                else if(slotSession.CurrentBet.IsExtraBet)
                {
                    spinResult = await SlotsApiService.ExtraBetSpin<TIn>(request).ConfigureAwait(false);
                }
                else
                {
                    spinResult = await SlotsApiService.Spin<TIn>(request).ConfigureAwait(false);
                }

                // Overwrites the session tutorial on every successful spin; a response without
                // TutorialInfo sets it to null.
                slotSession.Tutorial = spinResult.TutorialInfo != null ? spinResult.TutorialInfo.ToInternal() : null;

                _slotAnalytics.End("SpinResponseDuration");
                // The duration is closed and the spin counted only when the request and the
                // tutorial update both succeed.
                _slotAnalytics.Track("SpinCount", 1);
            }
            catch (SpinPerMinuteLimitExceededException e)
            {
                return InitialResponse(ErrorLevel.Critical);
            }
            catch (NotActiveSessionException e)
            {
                return InitialResponse(ErrorLevel.NotActiveSession);
            }
            catch (NoInternetException e)
            {
                // Connection loss is counted in analytics before returning a critical fake
                // response.
                _slotAnalytics.Track("LostConnection", 1);
                
                
                return InitialResponse(ErrorLevel.Critical);
            }
            catch (RestartInitiatedException e)
            {
                // Restart and missing-key failures also complete the current game operation with
                // the exception before the fake response is returned.
                Container.GetService<GameOperation>().CompleteWithError(e);
                return InitialResponse(ErrorLevel.Critical);
            }
            catch (AuthorizationKeyNotFoundException e)
            {
                Container.GetService<GameOperation>().CompleteWithError(e);
                return InitialResponse(ErrorLevel.Critical);
            }
            catch (ServerException e)
            {
                // These three tutorial codes do not fail the spin. The tutorial is cleared,
                // spinResult stays null, and execution falls through to the recursive retry below,
                // which then runs with the session's tutorial set to null.
                if (e.Error.Message == "E_TUTORIAL_ALREADY_FINISHED" || 
                    e.Error.Message == "E_TUTORIAL_CONFIG_DONT_CORRECTLY" || 
                    e.Error.Message == "E_TUTORIAL_DISABLED")
                {
                    slotSession.Tutorial = null;
                }
                else
                {
                    return InitialResponse(ErrorLevel.Critical);
                }
            }
            catch (ParseException e)
            {
                return InitialResponse(ErrorLevel.Critical);
            }
            catch (NotEnoughBalanceException e)
            {
                // The event label is the session total bet as a string, so analytics can group
                // balance failures by stake.
                AnalyticsService.TrackEvent("Machine", "NotEnoughBalanceException", slotSession.TotalBet.ToString(), 1);
                error = e;
            }
            catch (InvalidSequenceNumberException e)
            {
                return InitialResponse(ErrorLevel.Critical);
            }

            // Not-enough-balance is the only case that reaches here with error set.
            if (error != null)
            {
                // Exceptions from the balance handler are swallowed so that a response is still
                // returned.
                try
                {
                    await _balanceHandler.HandleNotEnoughBalance(error as NotEnoughBalanceException, _gameOperation.Context, true);
                }
                catch (Exception e) { }

                var response = InitialResponse(ErrorLevel.Critical);
                // InitialResponse marks the result as fake; this path overrides that flag to false
                // while keeping the critical error level.
                response.IsFakeResponse = false;
                return response;
            }
            else
            {
                // Reached with a null result after a tutorial-code ServerException, or if the
                // service returned null. DoRequest is called again with the same isFreeSpin value
                // and no retry limit.
                if (spinResult == null)
                    return await DoRequest(isFreeSpin);
            }

            // Each gift key is checked independently, so one spin can set both gifts. A null
            // TotalWin is passed as 0.
            if (spinResult.Gifts != null) 
            {
                if(spinResult.Gifts.ContainsKey("__EPIC_WIN_GIFT__"))
                    _userInfoHolder.SetEpicWinGift(new GameBonusGift("58", spinResult.MachineState.TotalWin ?? 0, spinResult.Gifts["__EPIC_WIN_GIFT__"].Id));

                if (spinResult.Gifts.ContainsKey("__FREE_SPINS_GIFT__"))
                    _userInfoHolder.SetFreeSpinsGift(new GameBonusGift("58", spinResult.MachineState.TotalWin ?? 0, spinResult.Gifts["__FREE_SPINS_GIFT__"].Id));
            }

            return ToInternalResponse(spinResult);
        }

        /// <summary>
        /// Maps MachineState into a ModularSpinResponse. It builds module states only during free
        /// spins and updates or clears the saved reels according to the free spins name and event.
        /// </summary>
        protected virtual ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            // Keeps only entries whose Positions are set. If none remain, the response's
            // WinPositions becomes null rather than an empty conversion.
            var spinningBigWinPositions = spinResult.MachineState.WinPositions != null
                ? spinResult.MachineState.WinPositions.Where(x => x.Positions != null).ToList()
                : null;

            var moduleStates = new Dictionary<string, ReelState>();
            IList<SpecialSymbolGroup> specialSymbolGroups = new List<SpecialSymbolGroup>();
            // Module states exist only while FreeSpinsInfo is present; otherwise ModuleReelStates
            // is an empty dictionary.
            if (spinResult.MachineState.FreeSpinsInfo != null)
            {
               
                var winLinesFree = new List<Line>();
                IList<ReelWinPostion> reelWinPostions = new List<ReelWinPostion>();
                // Win data is copied into module states only for a hot feature whose event is
                // neither "started" nor "added". For example, Name "hot" with Event "started"
                // leaves each module with empty win lines, empty positions and empty special
                // groups.
                if (spinResult.MachineState.FreeSpinsInfo.Name.Contains("hot"))
                {
                    if (spinResult.MachineState.FreeSpinsInfo.Event != "started" &&
                        spinResult.MachineState.FreeSpinsInfo.Event != "added")
                    {
                        winLinesFree = spinResult.MachineState.WinLines != null ? _winLineConverter.ConvertObject(spinResult.MachineState.WinLines) : new List<Line>();
                        reelWinPostions =
                            spinResult.MachineState.WinPositions != null
                                ? _winPositionsConverter.ConvertObject(spinResult.MachineState.WinPositions)
                                : null;
                        specialSymbolGroups = spinResult.MachineState.DefaultSpecGroups != null
                            ? _specialSymbolGroupsConverter.ConvertObject(spinResult.MachineState.DefaultSpecGroups)
                            : null;
                    }
                }

                // Creates five entries keyed "1" to "5". They share the same win line, position
                // and group list instances, while ViewReels and AdditionalData are converted
                // separately per module.
                for (int k = 1; k <= 5; k++)
                {
                    // Null symbols in ViewReels become 0 through `?? default`.
                    moduleStates.Add((k).ToString(), new ReelState
                    {
                       ViewReels = spinResult.MachineState.ViewReels != null? spinResult.MachineState.ViewReels.Select(ints => new List<int>(ints.Select(i => i ?? default))).ToList() : null,
                        WinLines = winLinesFree,
                        WinPositions = reelWinPostions,
                        SpecialSymbolGroups = specialSymbolGroups,
                        AdditionalData =
                            spinResult.MachineState.AdditionalData != null
                                ? _additionalDataConverter.ConvertObject(spinResult.MachineState.AdditionalData)
                                : null,
                        TotalWin = spinResult.MachineState.TotalWin ?? 0,
                        TotalLost = spinResult.MachineState.TotalLost ?? 0,
                    });
                }
            }

            // Captures the live view reels when a hot feature starts or is added. Later spins then
            // show these reels until they are cleared below.
            if (spinResult.MachineState.FreeSpinsInfo != null)
            {
                if (spinResult.MachineState.FreeSpinsInfo.Name.Contains("hot"))
                {
                    if (spinResult.MachineState.FreeSpinsInfo.Event == "started" ||
                        spinResult.MachineState.FreeSpinsInfo.Event == "added")
                    {
                        if (ReelsSaver != null)
                        {
                            ReelsSaver.SavedReels = spinResult.MachineState.ViewReels != null? spinResult.MachineState.ViewReels.Select(ints => new List<int>(ints.Select(i => i ?? default))).ToList() : null;
                        }
                    }
                }
            }
            // Saved reels win over the server's view reels for any response while set, including
            // non-hot and non-free spins. Otherwise the server reels are converted with nulls
            // mapped to 0.
            var viewReels = ReelsSaver != null && ReelsSaver.SavedReels != null ? ReelsSaver.SavedReels : spinResult.MachineState.ViewReels != null? spinResult.MachineState.ViewReels.Select(ints => new List<int>(ints.Select(i => i ?? default))).ToList() : null;

            // Clearing happens after viewReels is chosen. The "finished" spin therefore still
            // shows the saved reels, and only the next response uses live reels.
            if (spinResult.MachineState.FreeSpinsInfo != null && spinResult.MachineState.FreeSpinsInfo.Name.Contains("hot"))
            {
                if (spinResult.MachineState.FreeSpinsInfo.Event == "finished")
                {
                    if (ReelsSaver != null)
                    {
                        ReelsSaver.SavedReels = null;
                    }
                }
            }
            else if(spinResult.MachineState.FreeSpinsInfo != null)
            {
                // For a non-hot feature, the saved reels are dropped only on "groupSwitched";
                // other events leave them in place.
                if (spinResult.MachineState.FreeSpinsInfo.Event == "groupSwitched")
                {
                    if (ReelsSaver != null)
                    {
                        ReelsSaver.SavedReels = null;
                    }
                }
            }

            // The module totals mirror TotalWin and TotalLost. OriginalResponse keeps the raw
            // server result for consumers that need fields not mapped here.
            return new ModularSpinResponse
            {
                BonusInfo = spinResult.MachineState.BonusInfo.ToInternalResponse(),
                ScatterInfo = spinResult.MachineState.ScatterInfo.ToInternalResponse(),
                ScatterInfoOptional = spinResult.MachineState.ScatterInfoOptional.ToInternalResponse(),
                FreeSpinsInfo = spinResult.MachineState.FreeSpinsInfo.ToInternalResponse(),
                Bets = spinResult.Bets != null && spinResult.Bets.Count > 0 ? CreateBets(SlotParams.GameId, spinResult.Bets, spinResult.ExtraBets, spinResult.SavedBets) : new List<InternalBet>(),
                XtremeBetInfo = CreateXtremeBetInfo(spinResult.ExtremeBetInfo),
                DefaultBet = spinResult.DefaultBet ?? 0,
                Volatility = spinResult.MachineState.Volatility ?? 0,
                ViewReels = viewReels,
                WinLines = spinResult.MachineState.WinLines != null? _winLineConverter.ConvertObject(spinResult.MachineState.WinLines) : new List<Line>(),
                WinPositions = spinningBigWinPositions != null && spinningBigWinPositions.Any() ?_winPositionsConverter.ConvertObject(spinningBigWinPositions) : null,
                SpecialSymbolGroups = spinResult.MachineState.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(spinResult.MachineState.DefaultSpecGroups) : null,
                AdditionalData = spinResult.MachineState.AdditionalData != null ? _additionalDataConverter.ConvertObject(spinResult.MachineState.AdditionalData) : null,
                TotalWin = spinResult.MachineState.TotalWin ?? 0,
                TotalLost = spinResult.MachineState.TotalLost ?? 0,
                ConfiguredBets =  spinResult.ConfiguredBets,
                SubstituteReelViews = spinResult.MachineState.SubstituteViews != null ? _substituteReelViewsConverter.ConvertObject(spinResult.MachineState.SubstituteViews) : null,
                BigWinName = spinResult.MachineState.WinningName,
                FreeSpinReBuyInfo = spinResult.FreeSpinReBuyInfo.ToInternalResponse(),
                TotalLostWithModules = spinResult.MachineState.TotalLost ?? 0,
                TotalWinWithModules = spinResult.MachineState.TotalWin ?? 0,
                SpinningReelId = spinResult.MachineState.SpinningReelId,
                IsFakeResponse = false,

                ModuleReelStates = moduleStates,

                OriginalResponse = spinResult,
            };
        }

        /// <summary>
        /// Builds a fake response holding starting reels and one initial state per module. It is
        /// used whenever a real spin result cannot be produced.
        /// </summary>
        protected SpinResponse InitialResponse(ErrorLevel errorLevel)
        {
            var viewReels = new List<List<int>>();

            // A ReelsEngine takes reels from the reels provider sized by SlotParams. Any other
            // engine is treated as an AnimationBasedGameEngine and sized by its own GameConfig.
            if (Container.GetService<ISlotGameEngineProvider>().GameEngine is ReelsEngine)
            {
                viewReels = InitialReelsProvider.GetInitialReelsForFakeResponse(SlotParams.GroupsCount, SlotParams.MaxIconsPerGroup, (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig)
                    .Select(r => r.ToList())
                    .ToList();
            }
            else
            {
                IInitialIconsProvider iconsProvider = Container.GetService<IInitialIconsProvider>();
                var engine = Container.GetService<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine;
                var animEngine = engine;
                // Icons come back as one flat array split group by group. With GroupsCount 5 and
                // MaxIconsPerGroup 3 there are 15 icons, and group 2 receives r[6], r[7] and r[8].
                int[] r = iconsProvider.GetInitialIcons(animEngine.GameConfig.GroupsCount * animEngine.GameConfig.MaxIconsPerGroup);
                for (int i = 0; i < animEngine.GameConfig.GroupsCount; i++)
                {
                    viewReels.Add(new List<int>());
                    for (int j = 0; j < animEngine.GameConfig.MaxIconsPerGroup; j++)
                    {
                        viewReels[i].Add(r[animEngine.GameConfig.MaxIconsPerGroup * i + j]);
                    }
                }
            }

            // The slot game is cast to BaseModularSlotGame, and its modules supply the keys of
            // ModuleReelStates.
            var modules = (Container.GetService<ISlotGame>() as BaseModularSlotGame).Modules;

            return new ModularSpinResponse
            {
                ViewReels = viewReels,
                BonusInfo = null,
                ScatterInfo = null,
                FreeSpinsInfo = null,
                WinLines = new List<Line>(),
                WinPositions = null,
                SpecialSymbolGroups = null,
                TotalWin = 0,
                TotalLost = 0,
                BigWinName = null,
                IsFakeResponse = true,
                ErrorLevel = errorLevel,

                ModuleReelStates = modules.ToDictionary(m => m.ModuleParams.GameId, m => CreateInitialModuleState(m))
            };
        }

        /// <summary>
        /// Same reel-building rules as InitialResponse, but uses the module's own components and
        /// ModuleParams and calls GetInitialReels instead of the fake-response variant.
        /// </summary>
        private ReelState CreateInitialModuleState(ISlotGameModule slotGameModule)
        {
            var viewReels = new List<List<int>>();
            
            if (slotGameModule.GetComponent<ISlotGameEngineProvider>().GameEngine is ReelsEngine)
            {
                IInitialReelsProvider initialReelsProvider = slotGameModule.GetComponent<IInitialReelsProvider>();

                viewReels = initialReelsProvider.GetInitialReels(
                        slotGameModule.ModuleParams.GroupsCount,
                        slotGameModule.ModuleParams.MaxIconsPerGroup,
                        (slotGameModule.GetComponent<ISlotGameEngineProvider>().GameEngine as ReelsEngine)?.InternalConfig)
                    .Select(r => r.ToList())
                    .ToList();
            }
            else
            {
                IInitialIconsProvider iconsProvider = slotGameModule.GetComponent<IInitialIconsProvider>();
                var engine = slotGameModule.GetComponent<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine;
                var animEngine = engine;
                // Same row-major split as in InitialResponse: group i takes the MaxIconsPerGroup
                // icons starting at index MaxIconsPerGroup * i.
                int[] r = iconsProvider.GetInitialIcons(animEngine.GameConfig.GroupsCount * animEngine.GameConfig.MaxIconsPerGroup);
                for (int i = 0; i < animEngine.GameConfig.GroupsCount; i++)
                {
                    viewReels.Add(new List<int>());
                    for (int j = 0; j < animEngine.GameConfig.MaxIconsPerGroup; j++)
                    {
                        viewReels[i].Add(r[animEngine.GameConfig.MaxIconsPerGroup * i + j]);
                    }
                }
            }

            // The state starts with no wins or losses and an empty win line list, matching the
            // fake top-level response.
            return new ReelState
            {
                ViewReels = viewReels,
                WinLines = new List<Line>(),
                WinPositions = null,
                SpecialSymbolGroups = null,
                TotalWin = 0,
                TotalLost= 0
            };
        }
    }
}
