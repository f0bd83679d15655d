/*
 * Sends a modular spin request built from the current slot session. It converts the server result
 * into a ModularSpinResponse that holds the base machine state plus one reel state per module.
 * When the request fails, it returns a fake response instead, filled with initial reels for the
 * main game and for every module. DoRequest builds the request, clears the cheat, awaits the API
 * and tracks analytics, then maps each caught exception to an ErrorLevel. Not-enough-balance is
 * handled after the try block. ToInternalResponse relies on the converters resolved in the
 * constructor, and InitialResponse calls CreateInitialModuleState for each module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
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
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
  using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
  /// <summary>
  /// TIn is the server-side additional-data type requested from ModularSpin, and TOut is what
  /// _additionalDataConverter turns it into, both for the base state and for each module state.
  /// </summary>
  internal class ModularSpinResponseProvider<TIn, TOut> : BaseSlotResponseProvider
  {
    /// <summary>
    /// Left unset by the constructor and filled on first use through the FastSpinController
    /// property.
    /// </summary>
    private FastSpinsController _fastSpinController;
    protected readonly ISlotsApiService SlotsApiService;
    protected readonly ISlotCheatComponent SlotCheatComponent;
    protected readonly IInitialReelsProvider InitialReelsProvider;
    protected readonly IGameConfigProvider GameConfig;
    protected readonly IAnalyticsService AnalyticsService;
    /// <summary>
    /// The converters are resolved once in the constructor from ResponseConverterProvider and
    /// shared by every later conversion in ToInternalResponse.
    /// </summary>
    protected readonly IResponseConverter<List<WinLineDTO>, List<Line>> _winLineConverter;
    protected readonly IResponseConverter<List<WinPositionDTO>, List<ReelWinPostion>> _winPositionsConverter;
    protected readonly IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>> _specialSymbolGroupsConverter;
    protected readonly IResponseConverter<TIn, TOut> _additionalDataConverter;
    protected readonly IGameParams SlotParams;
    private readonly INotEnoughBalanceHandler _balanceHandler;
    private readonly SlotAnalytics _slotAnalytics;
    private IUserInfoHolder _userInfoHolder;
    private readonly GameOperation _gameOperation;

    /// <summary>
    /// Resolves FastSpinsController from the container on first access and caches it, so later
    /// spins reuse the same instance.
    /// </summary>
    private FastSpinsController FastSpinController => _fastSpinController ?? (_fastSpinController = Container.GetService<FastSpinsController>());

    public ModularSpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService) : base(c)
    {
      SlotsApiService = slotsApiService;
      SlotCheatComponent = c.GetService<ISlotCheatComponent>();
      SlotParams = slotParams;
      GameConfig = c.GetService<IGameConfigProvider>();
      InitialReelsProvider = c.GetService<IInitialReelsProvider>();
      AnalyticsService = Container.GetService<IAnalyticsService>();
      _slotAnalytics = Container.GetService<SlotAnalytics>();
      // Registers the timing entry that DoRequest opens with Begin just before the API call and
      // closes with End once the call succeeds.
      _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("SpinResponseDuration", new AvgMinMaxProcessor());
      var converterProvider = Container.GetService<ResponseConverterProvider>();
      _winLineConverter = converterProvider.GetConverter<List<WinLineDTO>, List<Line>>();
      _winPositionsConverter = converterProvider.GetConverter<List<WinPositionDTO>, List<ReelWinPostion>>();
      _specialSymbolGroupsConverter = converterProvider.GetConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>>();
      _additionalDataConverter = converterProvider.GetConverter<TIn, TOut>();
      _balanceHandler = c.GetService<INotEnoughBalanceHandler>();
      _userInfoHolder = c.GetService<IUserInfoHolder>();
      _gameOperation = Container.GetService<GameOperation>();
    }

    public override async Task<ISpinResponse> DoRequest(bool isFreeSpin = true)
    {
      SlotSession session = Container.GetService<SlotSession>();
      // The request is a snapshot of the session's bet type, bet, lines and volatility at call
      // time, plus the pending cheat and the fast-spin flag.
      var spinRequest = new SpinRequest
      {
        SpinParams = new SpinParams
        {
          BetType = session.BetType,
          Bet = session.CurrentBet.Bet,
          Lines = session.CurrentLine,
          Volatility = session.CurrentVolatility,
          MachineId = SlotParams.GameId,
          FreeSpin = isFreeSpin,
          Cheat = SlotCheatComponent.GetSlotCheat(),
          FastSpin = FastSpinController.IsFastSpinsEnable
        }
      };

      // The cheat has already been copied into the request, so clearing it here makes it apply to
      // this one spin only.
      SlotCheatComponent.SetCheatType(SpinCheat.None);
      SlotCheatComponent.ResetCheat();

      ModularSpinResultResponse<TIn> spinResult = null;
      NotEnoughBalanceException notEnoughBalanceException = null;
      try
      {
        // End is only reached when ModularSpin returns, so a failed call leaves the duration
        // measurement without its End.
        _slotAnalytics.Begin("SpinResponseDuration");
        spinResult = await SlotsApiService.ModularSpin<TIn>(spinRequest).ConfigureAwait(false);

        // The tutorial is cleared only after a successful response.
        session.Tutorial = null;

        _slotAnalytics.End("SpinResponseDuration");
        _slotAnalytics.Track("SpinCount", 1);
        // Volatility values 1, 2 and 3 each increment their own counter; any other value is
        // counted only in SpinCount.
        if (spinResult.BaseMachineState.Volatility.HasValue)
        {
          var volatility = spinResult.BaseMachineState.Volatility;
          switch (volatility)
          {
            case 1:
              _slotAnalytics.Track("LowVolatilitySpins", 1);
              break;
            case 2:
              _slotAnalytics.Track("MediumVolatilitySpins", 1);
              break;
            case 3:
              _slotAnalytics.Track("HighVolatilitySpins", 1);
              break;
          }
        }

      }
      catch (SpinPerMinuteLimitExceededException)
      {
        // Each handled failure returns a fake response from InitialResponse, and only the
        // ErrorLevel differs; an inactive session gets ErrorLevel.None.
        return InitialResponse(ErrorLevel.SpinLimitExceeded);
      }
      catch (NotActiveSessionException)
      {
        return InitialResponse(ErrorLevel.None);
      }
      catch (NoInternetException ex)
      {
        _slotAnalytics.Track("LostConnection", 1);
        return InitialResponse(ErrorLevel.Critical);
      }
      catch (RestartInitiatedException ex)
      {
        // Restart and missing-authorization failures also complete the game operation with the
        // exception before returning a critical fake response.
        Container.GetService<GameOperation>().CompleteWithError(ex);
        return InitialResponse(ErrorLevel.Critical);
      }
      catch (AuthorizationKeyNotFoundException ex)
      {
        Container.GetService<GameOperation>().CompleteWithError(ex);
        return InitialResponse(ErrorLevel.Critical);
      }
      catch (ServerException e)
      {
        // These three tutorial errors clear the tutorial and fall through with spinResult still
        // null, which leads to the repeated request further down; any other server error returns a
        // critical fake response.
        if (e.Error.Message == "E_TUTORIAL_ALREADY_FINISHED" ||
            e.Error.Message == "E_TUTORIAL_CONFIG_DONT_CORRECTLY" ||
            e.Error.Message == "E_TUTORIAL_DISABLED")
        {
          session.Tutorial = null;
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
      catch (PaymentPageMissingException ex)
      {
        return InitialResponse(ErrorLevel.Critical);
      }
      catch (NotEnoughBalanceException e)
      {
        // Tracks the event with the session's total bet as its label.
        AnalyticsService.TrackEvent("Machine", "NotEnoughBalanceException", session.TotalBet.ToString(), 1);

        // The exception is kept and handled after the try block, so the balance handler can be
        // awaited there.
        notEnoughBalanceException = e;
      }
      catch (InvalidSequenceNumberException e)
      {
        return InitialResponse(ErrorLevel.Critical);
      }

      if (notEnoughBalanceException != null)
      {
        try
        {
          // Any exception from the balance handler is swallowed, so a critical response is still
          // returned afterwards.
          await _balanceHandler.HandleNotEnoughBalance(notEnoughBalanceException, _gameOperation.Context, true);
        }
        catch (Exception e)
        {
          // avoid to break flow
        }

        // InitialResponse marks the result as fake, and the next line sets that flag back to false
        // while ErrorLevel stays Critical.
        var result = InitialResponse(ErrorLevel.Critical);
        result.IsFakeResponse = false;

        return result;
      }


      // spinResult is only null here after one of the tutorial server errors. The method then
      // calls itself with the same isFreeSpin, rebuilding the request from the session, which now
      // has no tutorial.
      if (spinResult == null)
      {
        return await DoRequest(isFreeSpin);
      }

      // gifts have to be set here, because they are processed when feature in slot machine is not ready yet
      if (spinResult.Gifts != null)
      {
        // Each gift is found by its marker key; the amount comes from the top-level TotalWin, or 0
        // when that is missing.
        if (spinResult.Gifts.ContainsKey("__EPIC_WIN_GIFT__"))
        {
          _userInfoHolder.SetEpicWinGift(new GameBonusGift("58", spinResult.TotalWin ?? 0, spinResult.Gifts["__EPIC_WIN_GIFT__"].Id));
        }

        if (spinResult.Gifts.ContainsKey("__FREE_SPINS_GIFT__"))
        {
          _userInfoHolder.SetFreeSpinsGift(new GameBonusGift("58", spinResult.TotalWin ?? 0, spinResult.Gifts["__FREE_SPINS_GIFT__"].Id));
        }
      }

      return ToInternalResponse(spinResult);
    }

    /// <summary>
    /// Virtual so that a subclass can change how the server result maps to the internal response.
    /// </summary>
    protected virtual ISpinResponse ToInternalResponse(ModularSpinResultResponse<TIn> spinResult)
    {
      // Entries whose Positions is null are dropped first. If nothing is left, WinPositions below
      // stays null instead of being converted to an empty list.
      List<WinPositionDTO> winPositions = null;
      if (spinResult.BaseMachineState.WinPositions != null)
      {
        winPositions = spinResult.BaseMachineState.WinPositions.Where(x => x.Positions != null).ToList();
      }

      // Base fields such as TotalWin come from BaseMachineState, while the ...WithModules fields
      // come from the top-level totals. Null cells in ViewReels become 0, so [[1,null],[3,4]]
      // turns into [[1,0],[3,4]]. Missing win lines become an empty list, and missing bets or
      // empty bets give an empty list. Module states are keyed by the server's module key, are not
      // filtered for null positions, and fall back to an empty dictionary.
      return new ModularSpinResponse
      {
        BonusInfo = spinResult.BaseMachineState.BonusInfo.ToInternalResponse(),
        ScatterInfo = spinResult.BaseMachineState.ScatterInfo.ToInternalResponse(),
        ScatterInfoOptional = spinResult.BaseMachineState.ScatterInfoOptional.ToInternalResponse(),
        SpinId = spinResult.BaseMachineState.SpinId,

        Bets = spinResult.Bets == null || !spinResult.Bets.Any() ? new List<InternalBet>() : CreateBets(SlotParams.GameId, spinResult.Bets, null, null),
        DefaultBet = spinResult.DefaultBet ?? 0,
        FreeSpinsInfo = spinResult.BaseMachineState.FreeSpinsInfo.ToInternalResponse(),

        Volatility = spinResult.BaseMachineState.Volatility ?? 0,
        ViewReels = spinResult.BaseMachineState.ViewReels?.Select(ints => ints.Select(i => i ?? 0).ToList()).ToList(),
        WinLines = spinResult.BaseMachineState.WinLines != null ? _winLineConverter.ConvertObject(spinResult.BaseMachineState.WinLines) : new List<Line>(),
        WinPositions = winPositions != null && winPositions.Any() ? _winPositionsConverter.ConvertObject(winPositions) : null,
        SpecialSymbolGroups = spinResult.BaseMachineState.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(spinResult.BaseMachineState.DefaultSpecGroups) : null,
        AdditionalData = spinResult.BaseMachineState.AdditionalData != null ? _additionalDataConverter.ConvertObject(spinResult.BaseMachineState.AdditionalData) : null,
        TotalWin = spinResult.BaseMachineState.TotalWin ?? 0,
        TotalLost = spinResult.BaseMachineState.TotalLost ?? 0,
        BigWinName = spinResult.WinningName,

        FreeSpinReBuyInfo = spinResult.FreeSpinReBuyInfo.ToInternalResponse(),

        TotalLostWithModules = spinResult.TotalLost ?? 0,
        TotalWinWithModules = spinResult.TotalWin ?? 0,
        IsFakeResponse = false,
        ModuleReelStates = spinResult.ModulesMachineStates
          ?.ToDictionary(ms => ms.Key, ms => new ReelState
          {
            ViewReels = ms.Value.ViewReels?.Select(ints => ints.Select(i => i ?? 0).ToList()).ToList(),
            WinLines = ms.Value.WinLines != null ? _winLineConverter.ConvertObject(ms.Value.WinLines) : new List<Line>(),
            WinPositions = ms.Value.WinPositions != null ? _winPositionsConverter.ConvertObject(ms.Value.WinPositions) : null,
            SpecialSymbolGroups = ms.Value.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(ms.Value.DefaultSpecGroups) : null,
            AdditionalData = ms.Value.AdditionalData != null ? _additionalDataConverter.ConvertObject(ms.Value.AdditionalData) : null,
            TotalWin = ms.Value.TotalWin ?? 0,
            TotalLost = ms.Value.TotalLost ?? 0
          }) ?? new Dictionary<string, ReelState>()
      };
    }

    /// <summary>
    /// Builds the placeholder response. If the game engine is a ReelsEngine, the reels come from
    /// IInitialReelsProvider; otherwise the engine is cast to AnimationBasedGameEngine and the
    /// reels come from a flat list of initial icons.
    /// </summary>
    protected SpinResponse InitialResponse(ErrorLevel errorLevel)
    {
      var viewReels = new List<List<int>>();
      var reelsEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
      if (reelsEngine != null)
      {
        // Each reel returned by the provider is copied into a List<int> to match the ViewReels
        // shape.
        viewReels = InitialReelsProvider.GetInitialReelsForFakeResponse(SlotParams.GroupsCount, SlotParams.MaxIconsPerGroup, reelsEngine.InternalConfig)
          .Select(r => r.ToList()).ToList();
      }
      else
      {
        var iconsProvider = Container.GetService<IInitialIconsProvider>();
        var engine = Container.GetService<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine.AnimationBasedGameEngine;

        // Requests GroupsCount × MaxIconsPerGroup icons and slices them row-major by reel. With 5
        // groups of 3 icons, reel 2, icon 1 reads index 3×2+1 = 7.
        var iconIds = iconsProvider.GetInitialIcons(engine.GameConfig.GroupsCount * engine.GameConfig.MaxIconsPerGroup);
        for (var j = 0; j < engine.GameConfig.GroupsCount; j++)
        {
          viewReels.Add(new List<int>());
          for (var i = 0; i < engine.GameConfig.MaxIconsPerGroup; i++)
          {
            viewReels[j].Add(iconIds[engine.GameConfig.MaxIconsPerGroup * j + i]);
          }
        }
      }

      // Expects the registered ISlotGame to be a BaseModularSlotGame, because its Modules supply
      // one fake reel state each.
      var modules = (Container.GetService<ISlotGame>() as BaseModularSlotGame).Modules;

      // Everything besides the reels is empty or zero, and IsFakeResponse is true. The module
      // states are keyed by each module's GameId, so ToDictionary throws if two modules share one.
      var result = new ModularSpinResponse
      {
        ViewReels = viewReels,
        BonusInfo = null,
        ScatterInfo = null,
        ScatterInfoOptional = null,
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

      return result;

    }

    /// <summary>
    /// Mirrors the reel-building logic of InitialResponse, but takes the engine, the providers and
    /// the reel dimensions from the module's own components and ModuleParams.
    /// </summary>
    private ReelState CreateInitialModuleState(ISlotGameModule slotGameModule)
    {
      var viewReels = new List<List<int>>();
      // The module's engine type decides the branch, independent of the main game's engine.
      var reelsEngine = slotGameModule.GetComponent<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
      if (reelsEngine != null)
      {
        IInitialReelsProvider provider = slotGameModule.GetComponent<IInitialReelsProvider>();
        viewReels = provider.GetInitialReelsForFakeResponse(slotGameModule.ModuleParams.GroupsCount, slotGameModule.ModuleParams.MaxIconsPerGroup, reelsEngine.InternalConfig)
          .Select(r => r.ToList()).ToList();
      }
      else
      {
        var iconsProvider = slotGameModule.GetComponent<IInitialIconsProvider>();
        var engine = slotGameModule.GetComponent<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine.AnimationBasedGameEngine;

        // Uses the same row-major slicing as InitialResponse, sized from the module engine's
        // GameConfig.
        var iconIds = iconsProvider.GetInitialIcons(engine.GameConfig.GroupsCount * engine.GameConfig.MaxIconsPerGroup);
        for (var j = 0; j < engine.GameConfig.GroupsCount; j++)
        {
          viewReels.Add(new List<int>());
          for (var i = 0; i < engine.GameConfig.MaxIconsPerGroup; i++)
          {
            viewReels[j].Add(iconIds[engine.GameConfig.MaxIconsPerGroup * j + i]);
          }
        }
      }

      // The module state carries only the initial reels, with no wins and zero totals.
      var result = new ReelState
      {
        ViewReels = viewReels,
        WinLines = new List<Line>(),
        WinPositions = null,
        SpecialSymbolGroups = null,
        TotalWin = 0,
        TotalLost = 0,
      };

      return result;
    }
  }
}
