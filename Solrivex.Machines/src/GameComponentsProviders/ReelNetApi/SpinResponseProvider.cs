/*
 * Requests a slot spin from the server and turns the reply into the engine's spin response.
 * DoRequest builds spin parameters from the current SlotSession and picks the tutorial, extra-bet
 * or regular spin call. It can race that call against a configured timeout, and it maps known
 * failures to a placeholder response that carries an error level. A successful reply goes through
 * ToInternalResponse, which converts the DTO parts with converters resolved once in the
 * constructor. InitialResponse builds placeholder reels from whichever game engine is active, and
 * a balance shortfall is passed to the balance handler before a placeholder is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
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
using Solrivex.Network;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi {
  using AnimationBasedGameEngine = global::Solrivex.Machines.Slots.AnimationBasedGameEngine.AnimationBasedGameEngine;
  using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

/// <summary>
/// TIn is the server's game-specific additional-data type and TOut is what _additionalDataConverter
/// turns it into for SpinResponse.AdditionalData.
/// </summary>
internal class SpinResponseProvider<TIn, TOut>: BaseSlotResponseProvider {
  /// <summary>
  /// Registers the "SpinResponseDuration" entry with an average/min/max processor, which
  /// DoRequest's Begin and End calls then feed. It also resolves every DTO converter once, so each
  /// response conversion reuses them.
  /// </summary>
  public SpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService): base(c) {
    SlotsApiService = slotsApiService;
    SlotParams = slotParams;
    GameConfig = c.GetService<IGameConfigProvider>();
    AnalyticsService = Container.GetService<IAnalyticsService>();
    _slotAnalytics = Container.GetService<SlotAnalytics>();
    _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("SpinResponseDuration", new AvgMinMaxProcessor());
    var converters = Container.GetService<ResponseConverterProvider>();
    _winLineConverter = converters.GetConverter<List<WinLineDTO>, List<Line>>();
    _winPositionsConverter = converters.GetConverter<List<WinPositionDTO>, List<ReelWinPostion>>();
    _substituteReelViewsConverter = converters.GetConverter<List<SubstituteViewDTO>, List<SubstituteReelViews>>();
    _specialSymbolGroupsConverter = converters.GetConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>>();
    _additionalDataConverter = converters.GetConverter<TIn, TOut>();
    _balanceHandler = c.GetService<INotEnoughBalanceHandler>();
    _userInfoHolder = c.GetService<IUserInfoHolder>();
    _clientProperties = c.GetService<IClientProperties>();
    _gameOperation = Container.GetService<GameOperation>();
  }

  /// <summary>
  /// Ends in one of four outcomes: a converted server reply, a placeholder with an error level, a
  /// placeholder after the balance handler has run, or a fresh recursive request when no reply was
  /// obtained. Exceptions other than the caught types and the timeout marker propagate to the
  /// caller.
  /// </summary>
  public override async Task<ISpinResponse> DoRequest(bool isFreeSpin = true) {
    var slotSession = Container.GetService<SlotSession>();
    var slotParams = new SpinParams {
      BetType = slotSession.BetType,
      Bet = slotSession.CurrentBet.Bet,
      Lines = slotSession.CurrentLine,
      Volatility = slotSession.CurrentVolatility,
      MachineId = SlotParams.GameId,
      FreeSpin = isFreeSpin,
      Cheat = SlotCheatComponent.GetSlotCheat(),
      FastSpin = FastSpinController.IsFastSpinsEnable
    };
    // The cheat has already been copied into the parameters, so clearing it here makes a cheat
    // apply to exactly one spin.
    SlotCheatComponent.SetCheatType(SpinCheat.None);
    SlotCheatComponent.ResetCheat();
    var req = new SpinRequest {
      SpinParams = slotParams
    };
    // res and ex carry the outcome out of the try block; both staying null means a timeout or a
    // tutorial-ending server error.
    SpinResultResponse<TIn> res = null;
    NotEnoughBalanceException ex = null;
    ISpinResponse result;
    try {
      _slotAnalytics.Begin("SpinResponseDuration");
      // The timeout race is used only when the feature is enabled and its value is positive;
      // otherwise the request is awaited with no time limit.
      var showTimeoutDialog = _clientProperties.Get("features.spinTimeOut.enabled", false) && _clientProperties.Get("features.spinTimeOut.value", 0) > 0;
      if (showTimeoutDialog) {
        // The property holds seconds, so a value of 8 gives an 8000 ms delay.
        var timeout = _clientProperties.Get("features.spinTimeOut.value", 5) * 1000;
        try {
          if (slotSession.IsTutorial) {
            var tutorialTask = SlotsApiService.TutorialSpin<TIn>(req);
            // WhenAny completes when either task finishes. A spin task still pending afterwards,
            // or one that returned null, is turned into E_RESPONSE_TIMEOUT, which the general
            // catch below absorbs.
            await Task.WhenAny(tutorialTask, Task.Delay(timeout));
            if (tutorialTask.Status != TaskStatus.WaitingForActivation && tutorialTask.Result != null) {
              res = tutorialTask.Result;
            } else {
              throw new Exception("E_RESPONSE_TIMEOUT");
            }
          } else if (slotSession.CurrentBet.IsExtraBet) {
            var extraBetTask = SlotsApiService.ExtraBetSpin<TIn>(req);
            await Task.WhenAny(extraBetTask, Task.Delay(timeout));
            if (extraBetTask.Status != TaskStatus.WaitingForActivation && extraBetTask.Result != null) {
              res = extraBetTask.Result;
            } else {
              throw new Exception("E_RESPONSE_TIMEOUT");
            }
          } else {
            var spinTask = SlotsApiService.Spin<TIn>(req);
            await Task.WhenAny(spinTask, Task.Delay(timeout));
            if (spinTask.Status != TaskStatus.WaitingForActivation && spinTask.Result != null) {
              res = spinTask.Result;
            } else {
              throw new Exception("E_RESPONSE_TIMEOUT");
            }
          }
        } catch (AggregateException aggregateException) {
          if (aggregateException.InnerException != null) throw aggregateException.InnerException;
          throw;
        }
      } else {
        if (slotSession.IsTutorial) {
          res = await SlotsApiService.TutorialSpin<TIn>(req).ConfigureAwait(false);
        } else if (slotSession.CurrentBet.IsExtraBet) {
          res = await SlotsApiService.ExtraBetSpin<TIn>(req).ConfigureAwait(false);
        } else {
          res = await SlotsApiService.Spin<TIn>(req).ConfigureAwait(false);
        }
      }
      // Tutorial state is replaced on every successful reply and cleared when the reply carries
      // none.
      slotSession.Tutorial = res.TutorialInfo != null ? res.TutorialInfo.ToInternal() : null;
      // Duration is recorded only for successful replies, because every failure path leaves this
      // block before reaching End.
      _slotAnalytics.End("SpinResponseDuration");
      _slotAnalytics.Track("SpinCount");
      // Only volatility levels 1, 2 and 3 are counted; any other value is tracked just in
      // SpinCount.
      if (res.MachineState.Volatility.HasValue) {
        var vol = res.MachineState.Volatility;
        switch (vol) {
          case 1:
            _slotAnalytics.Track("LowVolatilitySpins");
            break;
          case 2:
            _slotAnalytics.Track("MediumVolatilitySpins");
            break;
          case 3:
            _slotAnalytics.Track("HighVolatilitySpins");
            break;
        }
      }
    } catch (SpinPerMinuteLimitExceededException) {
      return InitialResponse(ErrorLevel.Critical);
    } catch (NotActiveSessionException) {
      return InitialResponse(ErrorLevel.NotActiveSession);
    } catch (NoInternetException e) {
      _slotAnalytics.Track("LostConnection");
      return InitialResponse(ErrorLevel.Critical);
    } catch (RestartInitiatedException e) {
      Container.GetService<GameOperation>().CompleteWithError(e);
      return InitialResponse(ErrorLevel.Critical);
    } catch (AuthorizationKeyNotFoundException e) {
      Container.GetService<GameOperation>().CompleteWithError(e);
      return InitialResponse(ErrorLevel.Critical);
    } catch (Solrivex.Network.Api.ServerException e) {
      // These three tutorial messages clear the tutorial and fall through with res still null,
      // which triggers a new request below. Any other server error returns a critical placeholder.
      if (e.Error?.Message == "E_TUTORIAL_ALREADY_FINISHED" || e.Error?.Message == "E_TUTORIAL_CONFIG_DONT_CORRECTLY" ||
          e.Error?.Message == "E_TUTORIAL_DISABLED") {
        slotSession.Tutorial = null;
      } else {
        return InitialResponse(ErrorLevel.Critical);
      }
    } catch (ParseException e) {
      return InitialResponse(ErrorLevel.Critical);
    } catch (PaymentPageMissingException e) {
      return InitialResponse(ErrorLevel.Critical);
    } catch (NotEnoughBalanceException e) {
      // Unlike the other failures, this one does not return at once; the exception is kept so the
      // balance handler can run outside the catch.
      AnalyticsService.TrackEvent("Machine", "NotEnoughBalanceException", slotSession.TotalBet.ToString());
      ex = e;
    } catch (InvalidSequenceNumberException e) {
      return InitialResponse(ErrorLevel.Critical);
    } catch (Exception e) {
      // Only the timeout marker is swallowed, leaving res null so the spin is requested again.
      if (e.Message != "E_RESPONSE_TIMEOUT") {
        throw;
      }
    }

    // Failures from the balance handler are ignored, and the caller receives a placeholder marked
    // as fake with ErrorLevel.None rather than an error.
    if (ex != null) {
      try {
        await _balanceHandler.HandleNotEnoughBalance(ex, _gameOperation.Context, true);
      } catch (Exception eee) {
      }
      var fakeResponse = InitialResponse(ErrorLevel.None);
      fakeResponse.IsFakeResponse = true;
      result = fakeResponse;
    }
    else if (res == null) {
      result = await DoRequest(isFreeSpin);
    } else {
      result = ToInternalResponse(res);
    }

    return result;
  }

  private FastSpinsController _fastSpinController;
  protected ISlotCheatComponent _slotCheatComponent;
  protected IInitialReelsProvider _initialReelsProvider;
  protected readonly ISlotsApiService SlotsApiService;


  /// <summary>
  /// Resolved from the container on first read and cached; the setter lets a caller substitute the
  /// component.
  /// </summary>
  protected ISlotCheatComponent SlotCheatComponent
  {
    get
    {
      if (_slotCheatComponent == null) {
        _slotCheatComponent = Container.GetService<ISlotCheatComponent>();
      }

      return _slotCheatComponent;
    }
    set => _slotCheatComponent = value;
  }

  /// <summary>
  /// Resolved lazily on first read and then reused for every spin's FastSpin flag.
  /// </summary>
  private FastSpinsController FastSpinController
  {
    get
    {
      if (_fastSpinController == null) {
        _fastSpinController = Container.GetService<FastSpinsController>();
      }

      return _fastSpinController;
    }
  }

  /// <summary>
  /// Resolved lazily, only when a ReelsEngine placeholder needs initial reels.
  /// </summary>
  protected IInitialReelsProvider InitialReelsProvider
  {
    get
    {
      if (_initialReelsProvider == null) {
        _initialReelsProvider = Container.GetService<IInitialReelsProvider>();
      }

      return _initialReelsProvider;
    }
  }

  protected readonly IGameConfigProvider GameConfig;
  private readonly IClientProperties _clientProperties;

  protected readonly IAnalyticsService AnalyticsService;

  protected readonly IResponseConverter<List<WinLineDTO>, List<Line>> _winLineConverter;
  protected readonly IResponseConverter<List<WinPositionDTO>, List<ReelWinPostion>> _winPositionsConverter;

  protected readonly IResponseConverter<List<SubstituteViewDTO>, List<SubstituteReelViews>> _substituteReelViewsConverter;
  protected readonly IResponseConverter<TIn, TOut> _additionalDataConverter;
  protected readonly IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>> _specialSymbolGroupsConverter;
  
  protected readonly IGameParams SlotParams;
  private IUserInfoHolder _userInfoHolder;
  private readonly INotEnoughBalanceHandler _balanceHandler;
  private readonly SlotAnalytics _slotAnalytics;
  private readonly GameOperation _gameOperation;

  protected virtual ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult) {
    // Missing server parts get defaults. Bets and WinLines become empty lists, numeric totals
    // become 0, and other converted parts stay null. Null reel cells become 0, so [[3,null,7]]
    // yields [[3,0,7]], and a fractional volatility is truncated toward zero by the int cast.
    var res = new SpinResponse {
      BonusInfo = spinResult.MachineState.BonusInfo.ToInternalResponse(),
      ScatterInfo = spinResult.MachineState.ScatterInfo.ToInternalResponse(),
      ScatterInfoOptional = spinResult.MachineState.ScatterInfoOptional.ToInternalResponse(),
      SpinId = spinResult.MachineState.SpinId,
      FreeSpinsInfo = spinResult.MachineState.FreeSpinsInfo.ToInternalResponse(),
      LastBetInfo = spinResult.MachineState.LastBetInfo.ToInternalResponse(),
      Bets = spinResult.Bets == null || spinResult.Bets.Count == 0 ? new List<InternalBet>() : CreateBets(SlotParams.GameId, spinResult.Bets, spinResult.ExtraBets, spinResult.SavedBets),
      XtremeBetInfo = CreateXtremeBetInfo(spinResult.ExtremeBetInfo),
      DefaultBet = spinResult.DefaultBet ?? 0,
      Volatility = (int)(spinResult.MachineState.Volatility ?? 0d),
      FreeSpinGameCompletionData = spinResult.MachineState.FreeSpinGameCompletionData.ToInternal(),
      ViewReels = spinResult.MachineState.ViewReels?.Select(ints => new List<int>(ints.Select(i => i ?? 0))).ToList(),
      WinLines = spinResult.MachineState.WinLines != null ? _winLineConverter.ConvertObject(spinResult.MachineState.WinLines) : new List<Line>(),
      WinPositions = spinResult.MachineState.WinPositions != null ? _winPositionsConverter.ConvertObject(spinResult.MachineState.WinPositions) : null,
      SpecialSymbolGroups = spinResult.MachineState.DefaultSpecGroups != null
          ? _specialSymbolGroupsConverter.ConvertObject(spinResult.MachineState.DefaultSpecGroups) : null,
      AdditionalData = spinResult.MachineState.AdditionalData != null
          ? _additionalDataConverter.ConvertObject(spinResult.MachineState.AdditionalData) : null,
      TotalWin = spinResult.MachineState.TotalWin ?? 0d,
      TotalLost = spinResult.MachineState.TotalLost ?? 0d,
      SubstituteReelViews = spinResult.MachineState.SubstituteViews != null ? _substituteReelViewsConverter.ConvertObject(spinResult.MachineState.SubstituteViews) : null,
      SpinningReelId = spinResult.MachineState.SpinningReelId,
      BigWinName = spinResult.MachineState.WinningName,
      FreeSpinReBuyInfo = spinResult.FreeSpinReBuyInfo.ToInternalResponse(),
      ConfiguredBets = spinResult.ConfiguredBets,
      IsFakeResponse = false,
      OriginalResponse = spinResult
    };

    // Each recognised gift key is stored on the user info holder with this spin's total win and
    // the gift's id; keys that are not recognised are ignored.
    if (spinResult.Gifts != null) {
      if (spinResult.Gifts.ContainsKey("__EPIC_WIN_GIFT__")) {
        _userInfoHolder.SetEpicWinGift(new GameBonusGift("58", res.TotalWin, spinResult.Gifts["__EPIC_WIN_GIFT__"].Id));
      }
      
      if (spinResult.Gifts.ContainsKey("__FREE_SPINS_GIFT__")) {
        _userInfoHolder.SetFreeSpinsGift(new GameBonusGift("58", res.TotalWin, spinResult.Gifts["__FREE_SPINS_GIFT__"].Id));
      }
    }
    return res;
  }

// fake spin
  protected virtual SpinResponse InitialResponse(ErrorLevel errorLevel) {
    // Placeholder reels come from the active engine, and an empty list remains when neither branch
    // fills it.
    var initialReels = new List<List<int>>();
    // For a ReelsEngine, the initial-reels provider supplies the grid from the game's group and
    // icon counts plus the engine's internal config.
    var gameEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
    if (gameEngine != null) {
      initialReels = InitialReelsProvider
          .GetInitialReelsForFakeResponse(SlotParams.GroupsCount, SlotParams.MaxIconsPerGroup,
              gameEngine.InternalConfig).Select(r => r.ToList()).ToList();
    } else {
      // Otherwise the engine is treated as an AnimationBasedGameEngine, and a flat icon list is
      // split into groups in order. With 5 groups of 3 icons, 15 icons are requested and group 2
      // receives icons 6, 7 and 8.
      var initialIconsProvider = Container.GetService<IInitialIconsProvider>();
      var engine = Container.GetService<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine;

      var iconsCount = engine.GameConfig.GroupsCount * engine.GameConfig.MaxIconsPerGroup;
      var icons = initialIconsProvider.GetInitialIcons(iconsCount);
      for (var i = 0; i < engine.GameConfig.GroupsCount; i++) {
        initialReels.Add(new List<int>());
        for (var j = 0; j < engine.GameConfig.MaxIconsPerGroup; j++) {
          initialReels[i].Add(icons[engine.GameConfig.MaxIconsPerGroup * i + j]);
        }
      }
    }

    // The placeholder carries no wins and marks itself as fake, so the error level tells the
    // caller why no real spin result exists.
    var fakeResponse = new SpinResponse {
      ViewReels = initialReels,
      BonusInfo = null,
      ScatterInfo = null,
      ScatterInfoOptional = null,
      FreeSpinsInfo = null,
      WinLines = new List<Line>(),
      WinPositions = null,
      SpecialSymbolGroups = null,
      TotalWin = 0d,
      TotalLost = 0d,
      BigWinName = null,
      IsFakeResponse = true,
      ErrorLevel = errorLevel
    };
    return fakeResponse;
  }
}}
