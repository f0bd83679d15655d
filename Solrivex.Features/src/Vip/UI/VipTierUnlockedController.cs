/*
 * Runs the tier-unlocked congratulations popup. OnInitialize tracks the display, marks the tier as
 * rewarded, wires the close, OK and view-benefits buttons, and sets the tier state and the user's
 * first name. OnInitializeAsync then requests a gift token, fetches benefit values and fills
 * benefit slots chosen from fixed per-tier tables. Close and OK complete the operation with
 * Cancel, and view benefits completes it with Ok. Each of these first shares the tier if sharing
 * is enabled, the session is not stand-alone, a token exists and the checkbox is ticked. OnStop
 * tracks the close.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Profile.UI;
using Solrivex.Features.Vip.ClientEvents;
using Solrivex.Features.Vip.Services;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
  public class VipTierUnlockedController : OperationControllerBase<VipTierUnlockedOperation, VipTierUnlockedPopup>
  {
    private readonly IVipManager _vipManager;
    private readonly IUserInfoHolder _userInfoHolder;
    private readonly IAuthorizationHolder _authorizationHolder;
    private readonly IAppSettings _appSettings;
    private readonly IVipService _vipService;
    private readonly ISharingManager _sharingManager;
    private readonly IVipClientEvents _vipClientEvents;
    private readonly IViewFactory _viewFactory;
    private readonly IProfileService _profileService;

    /// <summary>
    /// Gift token from GenerateGiftForTierUp. It stays null until OnInitializeAsync sets it, and
    /// while it is null the checkbox is not shown and ShareIfNeeded does nothing.
    /// </summary>
    private string _token;

    /// <summary>
    /// Maps a tier index to the benefit-count state sent at the end of SetupBenefits. Each value
    /// equals the number of groups matched for that tier. For example, tier 6 lists eight benefits,
    /// but its three prize-type benefits share one view, which gives 6. Only indices 0 to 8 have
    /// entries.
    /// </summary>
    private readonly Dictionary<int, int> _benefitsTierMap = new Dictionary<int, int>
    {
      [0] = 2, 
      [1] = 5, 
      [2] = 5, 
      [3] = 7, 
      [4] = 6, 
      [5] = 6, 
      [6] = 6, 
      [7] = 7, 
      [8] = 8
    };

    /// <summary>
    /// Maps a tier index to the benefits shown for that tier. SetupBenefits only tests membership,
    /// so the order within a list has no effect. SetupBenefits indexes this map by tier with no
    /// fallback.
    /// </summary>
    private readonly Dictionary<int, List<VipBenefit>> _tierBenefitsVisibilityMap = new Dictionary<int, List<VipBenefit>>
    {
      [0] = new List<VipBenefit> {VipBenefit.DailyBonus, VipBenefit.LevelUp},
      [1] = new List<VipBenefit> {VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp, VipBenefit.ProgressiveBonus},
      [2] = new List<VipBenefit> {VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp, VipBenefit.ProgressiveBonus},
      [3] = new List<VipBenefit>
      {
        VipBenefit.PurchaseBonus, VipBenefit.ChatService, VipBenefit.Gift, 
        VipBenefit.DailyBonus, VipBenefit.LevelUp, VipBenefit.ProgressiveBonus, VipBenefit.SpecialEvents
      },
      [4] = new List<VipBenefit>
      {
        VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp,
        VipBenefit.ProgressiveBonus, VipBenefit.SpecialEvents
      },
      [5] = new List<VipBenefit>
      {
        VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp,
        VipBenefit.ProgressiveBonus, VipBenefit.SpecialEvents
      },
      [6] = new List<VipBenefit>
      {
        VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp,
        VipBenefit.ProgressiveBonus, VipBenefit.PrizeBonus, VipBenefit.InstallReward, VipBenefit.LoyaltyPoints
      },
      [7] = new List<VipBenefit>
      {
        VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp,
        VipBenefit.ProgressiveBonus, VipBenefit.PrizeBonus, VipBenefit.InstallReward, VipBenefit.LoyaltyPoints,
        VipBenefit.PersonalHost
      },
      [8] = new List<VipBenefit>
      {
        VipBenefit.PurchaseBonus, VipBenefit.Gift, VipBenefit.DailyBonus, VipBenefit.LevelUp,
        VipBenefit.ProgressiveBonus, VipBenefit.PrizeBonus, VipBenefit.InstallReward, VipBenefit.LoyaltyPoints,
        VipBenefit.PersonalHost, VipBenefit.WeeklySpecials
      }
    };

    /// <summary>
    /// Maps a benefit group to the view type created for it. Keys are list instances, so lookups
    /// succeed only with these same objects, which is why SetupBenefits iterates over Keys. Only
    /// each key's first benefit is tested against the tier list, and the Keys enumeration order
    /// sets the slot order.
    /// </summary>
    private readonly Dictionary<List<VipBenefit>, System.Type> _benefitsViewsMap = new Dictionary<List<VipBenefit>, System.Type>
    {
      [new List<VipBenefit>{VipBenefit.PurchaseBonus}] = typeof(PopupsVIPpopupextraCoinsBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.ChatService}] = typeof(PopupsVIPpopupchatServiceBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.Gift}] = typeof(PopupsVIPpopupgiftMultiplierBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.DailyBonus}] = typeof(PopupsVIPpopupbonusWheelBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.LevelUp}] = typeof(PopupsVIPpopuplevelUpBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.ProgressiveBonus}] = typeof(PopupsVIPpopupprogressiveBonusBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.SpecialEvents}] = typeof(PopupsVIPpopupspecialEventsBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.PrizeBonus, VipBenefit.InstallReward, VipBenefit.LoyaltyPoints}] = typeof(PopupsVIPpopupprizeBonusBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.PersonalHost}] = typeof(PopupsVIPpopuppersonalHostBenefitViewBase),
      [new List<VipBenefit>{VipBenefit.WeeklySpecials}] = typeof(PopupsVIPpopupwofBenefitViewBase),
    };

    /// <summary>
    /// Sets how each benefit's value is formatted. Every benefit that is the first item of a key in
    /// _benefitsViewsMap has an entry here, so the switch in SetupBenefits always finds one.
    /// </summary>
    private readonly Dictionary<VipBenefit, ProfilePopupView.FieldDisplayType> _fieldDisplayTypes = new Dictionary<VipBenefit, ProfilePopupView.FieldDisplayType>
    {
      [VipBenefit.PurchaseBonus] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.DailyBonus] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.Gift] = ProfilePopupView.FieldDisplayType.Multiplier,
      [VipBenefit.ProgressiveBonus] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.LoyaltyPoints] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.InstallReward] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.PrizeBonus] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.LevelUp] = ProfilePopupView.FieldDisplayType.Percent,
      [VipBenefit.SpecialEvents] = ProfilePopupView.FieldDisplayType.Check,
      [VipBenefit.ChatService] = ProfilePopupView.FieldDisplayType.Check,
      [VipBenefit.PersonalHost] = ProfilePopupView.FieldDisplayType.Check,
      [VipBenefit.WeeklySpecials] = ProfilePopupView.FieldDisplayType.Check
    };

    public VipTierUnlockedController(
      VipTierUnlockedPopup view,
      VipTierUnlockedOperation operation,
      IVipManager vipManager,
      IUserInfoHolder userInfoHolder,
      IAuthorizationHolder authorizationHolder,
      IAppSettings appSettings,
      IVipService vipService,
      ISharingManager sharingManager,
      IVipClientEvents vipClientEvents,
      IViewFactory viewFactory,
      IProfileService profileService)
      : base(view, operation)
    {
      _vipManager = vipManager;
      _userInfoHolder = userInfoHolder;
      _authorizationHolder = authorizationHolder;
      _appSettings = appSettings;
      _vipService = vipService;
      _sharingManager = sharingManager;
      _vipClientEvents = vipClientEvents;
      _viewFactory = viewFactory;
      _profileService = profileService;
    }

    protected override void OnInitialize()
    {
      // The display is tracked first; the Closed event sent in OnStop is its counterpart.
      _vipClientEvents.TrackCongrats(VipPopupEventValue.Displayed);

      // The tier is marked as rewarded as soon as the popup initializes, before any button is
      // pressed.
      _vipManager.MarkTierRewarded();

      SetupEventHandler(act => View.CloseBtnClicked += act,
        act => View.CloseBtnClicked -= act,
        CloseClicked);

      SetupEventHandler(act => View.OkBtnClicked += act,
        act => View.OkBtnClicked -= act,
        CloseClicked);

      SetupEventHandler(act => View.ViewBenefitsBtnClicked += act,
        act => View.ViewBenefitsBtnClicked -= act,
        ViewBenefitsClicked);
      
      // The tier state comes from the current tier index; for example, index 2 sends tier_2 if
      // needed.
      View.SetTier(_vipManager.CurTierPoints.TierIndex());

      SetupUserName();
    }

    private void SetupUserName()
    {
      var userName = "";

      // In a stand-alone session, the name comes only from a loaded profile whose user name is
      // editable, and is empty otherwise. In other sessions, the profile's full name is used,
      // falling back to the user info name when no profile response is loaded.
      if (_authorizationHolder.IsStandAlone)
      {
        userName = _profileService.LastProfileResponse != null 
                   && _profileService.LastProfileResponse.HasEditableUserName.GetValueOrDefault() 
          ? _profileService.LastProfileResponse.FullName 
          : "";
      }
      else
      {
        userName = _profileService.LastProfileResponse != null 
          ? _profileService.LastProfileResponse.FullName 
          : _userInfoHolder.User.Name;
      }

      if (!string.IsNullOrEmpty(userName))
      {
        // Only the first part of the split name is kept, and it is upper-cased.
        NameDisplayHelper.SplitNameInTwo(userName, out var firstName, out _);

        userName = userName?.Length > 0 ? firstName.ToUpper() : "";
      }
      
      // An empty name still reaches SetUserName, so the name state can switch to its without-name
      // variant.
      SetUserName(userName);
    }

    public void SetUserName(string userName)
    {
      var usernameStates = View.FindById<Node>("UserNameStates");
      var userNameTxt = View.FindById<TextRendererNode>("UserName");

      // The name state is switched only above tier index 0 and only if the node has a state
      // machine. For example, a first VIP tier with a name sends congrats_with_name, and a later
      // tier with no name sends without_name.
      if (_vipManager.CurTierPoints.TierIndex() > 0 && usernameStates?.StateMachine != null)
      {
        var eventName = string.IsNullOrEmpty(userName) ? "without_name" : "with_name";

        if (_vipManager.IsFirstVipTier)
        {
          eventName = $"congrats_{eventName}";
        }

        usernameStates.StateMachine.SendEvent(new ParamEvent<string>(eventName));
      }

      // An empty name leaves the text node as the scene set it.
      if (userNameTxt != null && !string.IsNullOrEmpty(userName))
      {
        userNameTxt.Text = userName;
      }
    }

    protected override void OnStop()
    {
      base.OnStop();
      // Runs after the base stop and records that the popup was closed.
      _vipClientEvents.TrackCongrats(VipPopupEventValue.Closed);
    }

    private async Task CloseClicked()
    {
      // The checkbox is read, and the share made, before the operation completes.
      ShareIfNeeded();

      Operation.Complete(OkCancelResult.Cancel);
    }

    private Task ViewBenefitsClicked()
    {
      ShareIfNeeded();

      // This is the only path that completes with Ok; the close button, the OK button and the back
      // key all give Cancel.
      Operation.Complete(OkCancelResult.Ok);

      return Task.FromResult(VoidType.Value);
    }

    protected override async Task OnInitializeAsync()
    {
      // The gift token is awaited first, so it is already set when the sharing check below runs.
      _token = await _vipService.GenerateGiftForTierUp().ConfigureAwait(false);
      
      var benefits = await _vipManager.GetBenefits().ConfigureAwait(false);

      SetupBenefits(benefits);

      // Uses the same three conditions as ShareIfNeeded, so the checkbox appears only when ticking
      // it can lead to a share.
      if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _token != null)
      {
        View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
      }
    }

    private void SetupBenefits(VipBenefits benefits)
    {
      // The tier index must be 0 to 8, because both tier maps are indexed without a fallback.
      var tierIndex = _vipManager.CurTierPoints.TierIndex();

      var tierBenefits = _tierBenefitsVisibilityMap[_vipManager.CurTierPoints.TierIndex()];

      // curBenefitIndex counts matched groups, so holders fill in order benefit_holder_0,
      // benefit_holder_1, and so on. A missing holder still uses up its index.
      var curBenefitIndex = 0;
      for (var i = 0; i < _benefitsViewsMap.Count; i++)
      {
        var benefitsKeySet = _benefitsViewsMap.Keys.ElementAt(i);
        // Only the group's first benefit decides. The prize group is shown when PrizeBonus is in
        // the tier list, and its value and format come from PrizeBonus alone.
        var benefit = benefitsKeySet.First();

        if (!tierBenefits.Contains(benefit))
        {
          continue;
        }

        var benefitHolder = View.FindById<Node>($"benefit_holder_{curBenefitIndex}");

        if (benefitHolder != null)
        {
          // After ConfigureAwait(false), the view may be created and filled off the game context;
          // only adding it to the holder is marshalled.
          var benefitView = _viewFactory.CreateView(_benefitsViewsMap[benefitsKeySet]);

          var benefitValue = benefits.GetBenefit(benefit, tierIndex);

          var val = benefitView.FindById<TextRendererNode>("BenefitText");

          if (val != null)
          {
            // A benefit with no display type would throw at this dictionary lookup before the
            // switch runs.
            switch (_fieldDisplayTypes[benefit])
            {
              case ProfilePopupView.FieldDisplayType.Percent:
                ProfilePopupView.DisplayPercent(val, benefitValue);
                break;
              case ProfilePopupView.FieldDisplayType.Multiplier:
                ProfilePopupView.DisplayMultiplier(val, benefitValue);
                break;
              case ProfilePopupView.FieldDisplayType.Check:
                ProfilePopupView.DisplayCheck(val, benefitValue);
                break;
            }
          }

          ContextMarshaller.Marshal(View.Game, () => benefitHolder.AddChild(benefitView));
        }

        curBenefitIndex++;
      }
      
      // Sends benefit_N, with N taken from _benefitsTierMap; for example, tier 4 sends benefit_6,
      // which matches the six groups placed for that tier.
      ContextMarshaller.Marshal(View.Game, () => View.BenefitCountStates.StateMachine.SendEvent(new ParamEvent<string>($"benefit_{_benefitsTierMap[tierIndex]}")));
    }

    public void ShareIfNeeded()
    {
      // This method is public because VipTierUnlockedOperation also calls it on the back key. The
      // guard matches the one that shows the checkbox, so a checkbox that was never shown is never
      // read.
      if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _token != null)
      {
        if (View.SharingChecked)
        {
          // A ticked checkbox also turns on the app-wide Sharing setting before the tier is shared
          // with the gift token.
          _appSettings.Sharing = true;
          _sharingManager.ShareVipTier(_vipManager.CurTierPoints.Tier, _token);
        }
      }
    }
  }
}
