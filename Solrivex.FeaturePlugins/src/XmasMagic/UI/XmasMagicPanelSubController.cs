/*
 * Drives the xmas magic indicator panel. On initialize it builds a tooltip view attached at the
 * scene root, subscribes to the manager's progress updates and the panel's button clicks, works
 * out visibility and the snowflake count, and then hooks the panel's OnUpdate tick. Each tick
 * refreshes the timer texts and hides the panel once the feature time has run out. It also
 * alternates the indicator between regular and challenge states, timed by the manager's
 * ChipChallengeShownLastTime, and steps through end and warning tooltips for the first unrewarded
 * chip challenge. A click runs the popup flow, refreshes the view and raises FeatureClosed, and
 * OnStop removes the OnUpdate handler.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;

using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;


using Pulse.Scene;

using Solrivex.Network.Api.XmasMagic.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.UI;

/// <summary>
/// Represents the sub-controller to control xmas magic operation view. To apply main controller the feature, call the method UpdateView.
/// </summary>
public class XmasMagicPanelSubController : OperationControllerBase<IOperation, Node>
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="view">Node with the xmas magic main panel view</param>
	/// <param name="operation">Xmas magic operation</param>
	/// <param name="featureManager">Xmas magic manager</param>
	public XmasMagicPanelSubController(Node view, IOperation operation, IXmasMagicManager featureManager, IXmasMagicClientEvents featureClientEvents, IAppState appState, IViewFactory viewFactory, IUserInfoHolder userInfoHolder, IClientProperties clientProperties, IFlowCoordinator flowCoordinator) : base(view, operation)
	{
		_featureManager = featureManager;
		_featureClientEvents = featureClientEvents;
		_appState = appState;
		_viewFactory = viewFactory;
		_userInfoHolder = userInfoHolder;
		_clientProperties  = clientProperties;
		_flowCoordinator = flowCoordinator;
	}

	/// <summary>
	/// Returns the xmas magic main panel
	/// </summary>
	public IXmasMagicPanel Panel => (IXmasMagicPanel)View;

	/// <inheritdoc />
	protected override void OnInitialize()
	{
		base.OnInitialize();
		// The tooltip is created before OnUpdate is hooked, because the tooltip sequence started
		// from OnUpdate uses _tooltip.
		_tooltip = CreateTooltip();
		// Each manager progress update re-runs UpdateView through HeadlineInfoUpdated.
		SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, HeadlineInfoUpdated);
		SetupEventHandler(act => Panel.panelBtnClicked += act, act => Panel.panelBtnClicked -= act, Clicked);
		UpdateView();
		// Subscribed last, after UpdateView has set Hidden, and removed again in OnStop.
		Panel.OnUpdate += OnUpdate;
	}
	private ChristmasMagic_panelTooltipEndViewBase CreateTooltip()
	{
		var tooltip = _viewFactory.CreateView<ChristmasMagic_panelTooltipEndViewBase>();
		tooltip.Initialize();
		// The maximum draw order places the tooltip after any node with a lower DrawOrder.
		tooltip.DrawOrder = int.MaxValue;
		var root = GetRootNode(View);
		// The root is resolved before marshalling, and only the AddChild call runs through
		// View.Marshal.
		View.Marshal(() =>
		{
			root?.AddChild(tooltip);
		});
		return tooltip;
	}

	/// <summary>
	/// Follows Parent links recursively; a node with no parent is returned as its own root.
	/// </summary>
	private BaseNode GetRootNode(BaseNode node)
	{
		var parent = node.Parent;
		if (parent == null)
			return node;
		return GetRootNode(parent);
	}

	private async Task Clicked()
	{
		_featureClientEvents.IndicatorEvent(XmasMagicPanelEventValue.Clicked);
		// Awaiting the popup flow means visibility and snowflakes are recomputed only after the
		// popup finishes.
		await _flowCoordinator.ExecuteFlow(new FlowDescription("xmas_magic.popup", new FlowActionDescription("xmas_magic.popup")));
		UpdateView();
		// This sets the count even when UpdateView has just hidden the view.
		Panel.SetSnowflakesCount(_featureManager.GetSnowflakesCount(_featureManager.State));
		FeatureClosed();
	}

	/// <inheritdoc />
	protected override void OnStop()
	{
		base.OnStop();
		Panel.OnUpdate -= OnUpdate;
	}
	// Update handling
	private void OnUpdate()
	{
		// Timer processing runs first and may hide the view; the tooltip sequence then runs
		// regardless.
		ProcessTimerEnd();
		TryToShowChallengeTooltips();
	}

	private void ProcessTimerEnd()
	{
		if (View.Hidden)
			return;

		var timeToEnd = _featureManager.TimeToEnd;
		if (_featureManager.ShowTimer)
		{
			Panel.TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "XmasMagic");
		}
		else
		{
			Panel.TimerBGStates.SendEventIfNeeded("timer_static_hide");
		}
		// Once time is negative the view is marked hidden, so later ticks return at the Hidden
		// check until UpdateView recomputes it.
		if (timeToEnd.TotalMilliseconds < 0)
		{
			Panel.Hide();
			View.Hidden = true;
		}
		TryToSwitchIndicator();
	}

	public void UpdateView()
	{
		var v = View;
		// The view is hidden if any check fails. A null active machine does not hide it; only a
		// machine whose Id is in SlotWithAllFeaturesDisabled does.
		v.Hidden = !_featureManager.Enabled
				   || _featureManager.State == null
				   || _featureManager.TimeToEnd.TotalSeconds <= 0
				   || (_appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id));
		if (View.Hidden)
			return;
		Panel.SetSnowflakesCount(_featureManager.GetSnowflakesCount(_featureManager.State));
	}

	private void TryToSwitchIndicator()
	{
		var chipChallenge = GetActiveChallenge();
		if (chipChallenge == null)
		{
			ShowRegular();
		}
		else
		{
			TimeSpan challengeTimer = _featureManager.GetChipChallengeTimeToEnd(chipChallenge);
			int showRegularInSeconds = _clientProperties.Get("xmas_magic.indicator.regularDurationInSeconds", 10);
			// ShowChallenge sets ChipChallengeShownLastTime to now plus the challenge duration.
			// With the defaults 5 and 10 and a call at T, it becomes T+5. Until T+5 neither branch
			// runs and the challenge state stays. From T+5 to T+15 regular is shown. After T+15
			// ShowChallenge runs again, giving a 5 s challenge / 10 s regular cycle.
			if (_featureManager.ChipChallengeShownLastTime.AddSeconds(showRegularInSeconds) < DateTime.Now)
			{
				ShowChallenge();
			}
			else if (_featureManager.ChipChallengeShownLastTime < DateTime.Now)
			{
				ShowRegular();
			}

			// Reward and challenge timer texts are refreshed on every tick, whichever state is
			// showing.
			var amount = GetChallengeReward(chipChallenge);
			Panel.ChallengeAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(amount);
			Panel.TimerChallengeTxt.Text = TimeUtils.FormatFeatureTimer(challengeTimer, "XmasMagic");
		}
	}

	private double GetChallengeReward(CashInVegasChipChallengeDTO challenge)
	{
		// A null MapIndex maps to map 0. ChallengeEnd is treated as a 1-based step number, so
		// ChallengeEnd 3 selects Steps[2].
		int mapIndex = challenge.MapIndex.GetValueOrDefault();
		double chipChallengeRewardIndex = challenge.ChallengeEnd.GetValueOrDefault();
		int index = ((int)chipChallengeRewardIndex - 1);
		
		var state = _featureManager.State;
		var map = state.Maps[mapIndex];
		var step = map.Steps[index];
		
		// The reward is the step value times ChallengeMultiplier, e.g. 1000 × 2 = 2000. A null
		// multiplier gives 0.
		double value = step.GetRewardValue();
		double multiplier = challenge.ChallengeMultiplier.GetValueOrDefault();

		return (double) (value * multiplier);
	}

	public void ShowRegular()
	{
		// The transition event is sent only when the panel is not already in any regular-side
		// state.
		if (Panel.PanelStates.StateIn("regular", "challenge_regular", "regular_anim", "regular_static"))
			return;
		Panel.PanelStates.SendEventIfNeeded("challenge_regular");
	}

	public void ShowChallenge()
	{
		int showChallengeInSeconds = _clientProperties.Get("xmas_magic.indicator.challengeDurationInSeconds", 5);
		// The timestamp is pushed forward even if the panel is already in a challenge state.
		_featureManager.ChipChallengeShownLastTime = DateTime.Now.AddSeconds(showChallengeInSeconds);
		if (Panel.PanelStates.StateIn("challenge", "regular_challenge", "challenge_anim", "challenge_static"))
			return;
		Panel.PanelStates.SendEventIfNeeded("regular_challenge");
	}

	/// <summary>
	/// OnUpdate calls this every tick. _challengeTooltipShown makes later calls return while an
	/// earlier sequence is still awaiting, and the finally block clears it when that sequence ends
	/// or throws.
	/// </summary>
	public async void TryToShowChallengeTooltips()
	{
		// No tooltips are shown while the feature itself is open.
		if (_featureManager.IsFeatureOpened) return;
		
		if (_challengeTooltipShown)
		{
			return;
		}

		_challengeTooltipShown = true;
		try
		{
			// This takes the first challenge whose Rewarded is not true, including null,
			// regardless of its remaining time.
			var challenge = _featureManager.State?.ChipChallenges?.FirstOrDefault(p => p.Rewarded != true);
			if (challenge == null)
			{
				return;
			}
			await TryToShowEndChallengeTooltip(challenge);
			// An expired challenge stops after the end tooltip step, so the warnings are skipped.
			TimeSpan timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);
			if (timeToEnd <= TimeSpan.Zero)
			{
				return;
			}

			await TryToShowFirstWarningChallengeTooltip(challenge);
			await TryToShowSecondWarningChallengeTooltip(challenge);
		}
		finally
		{
			_challengeTooltipShown = false;
		}
	}

	private async Task TryToShowEndChallengeTooltip(CashInVegasChipChallengeDTO challenge)
	{
		var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);
		if (timeToEnd > TimeSpan.Zero)
		{
			return;
		}

		if (await _featureManager.ChallengeEndTooltipIsShown(challenge))
		{
			return;
		}

		_tooltip.endTooltip_show_challenge_timer_end();
		_tooltip.tooltip_show_tooltip();
		// The 4 s wait keeps the re-entry guard set while the tooltip is visible.
		await Task.Delay(4000);
	}
	public async Task<bool> TryToShowKeepTrackTooltip()
	{
		// Unlike the tick sequence, this also requires positive remaining time.
		var challenge = _featureManager.State?.ChipChallenges?.FirstOrDefault(p => p.Rewarded != true && _featureManager.GetChipChallengeTimeToEnd(p).TotalSeconds > 0);
		if (challenge == null)
		{
			return false;
		}

		// It returns false when there is no active machine or the machine has all features
		// disabled.
		if (_appState.ActiveMachine == null || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id))
		{
			return false;
		}

		if (await _featureManager.ChallengeKeepTrackTooltipIsShown(challenge))
		{
			return false;
		}

		Panel.tooltip_show_game_keepTrackTooltip();
		return true;
	}

	private async Task TryToShowFirstWarningChallengeTooltip(CashInVegasChipChallengeDTO challenge)
	{
		var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);

		// With the default of 900, this proceeds only when under 15 minutes remain and the manager
		// reports the tooltip was not yet shown.
		int showFirstWarningTooltipInSeconds = _clientProperties.Get("xmas_magic.firstWarningTooltipChallengeBeforeEnd", 900);
		if (timeToEnd.TotalSeconds >= showFirstWarningTooltipInSeconds)
		{
			return;
		}

		if (await _featureManager.ChallengeFirstWarningTooltipIsShown(challenge))
		{
			return;
		}

		// Decimal division and then floor: 900 gives 15 and 90 gives 1. The text shows the
		// configured threshold, not the actual time left.
		var minutes = Math.Floor(showFirstWarningTooltipInSeconds / 60M);
		Panel.MinsTExt.Text = minutes.ToString(CultureInfo.InvariantCulture);
		Panel.tooltip_show_game_lastMinsTooltip();
		await Task.Delay(4000);
	}
	private async Task TryToShowSecondWarningChallengeTooltip(CashInVegasChipChallengeDTO challenge)
	{
		var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);

		// The default threshold is 60 seconds. This proceeds only below it, and only when the
		// manager reports the tooltip was not yet shown.
		int showSecondWarningTooltipInSeconds = _clientProperties.Get("xmas_magic.secondWarningTooltipChallengeBeforeEnd", 60);
		if (timeToEnd.TotalSeconds >= showSecondWarningTooltipInSeconds)
		{
			return;
		}

		if (await _featureManager.ChallengeSecondWarningTooltipIsShown(challenge))
		{
			return;
		}

		await Task.Delay(4000);
	}

	private CashInVegasChipChallengeDTO GetActiveChallenge()
	{
		var chipChallenges = _featureManager.State?.ChipChallenges;
		if (chipChallenges == null || chipChallenges.Count == 0)
		{
			return null;
		}
		// The active challenge is the first unrewarded one with positive remaining milliseconds,
		// or null if none qualifies.
		var sessionITemChallenge = chipChallenges.FirstOrDefault(p => p.Rewarded != true && _featureManager.GetChipChallengeTimeToEnd(p).TotalMilliseconds > 0);
		return sessionITemChallenge;
	}

	private void HeadlineInfoUpdated()
	{
		UpdateView();
	}

	private readonly IXmasMagicManager _featureManager;
	private readonly IXmasMagicClientEvents _featureClientEvents;
	private readonly IAppState _appState;
	private readonly IViewFactory _viewFactory;
	private readonly IUserInfoHolder _userInfoHolder;
	private readonly IClientProperties _clientProperties;
	private readonly IFlowCoordinator _flowCoordinator;
	private bool _tooltipShown;
	/// <summary>
	/// Re-entry guard for TryToShowChallengeTooltips, set for the whole awaited sequence.
	/// </summary>
	private bool _challengeTooltipShown;
	/// <summary>
	/// Created once in OnInitialize and parented to the scene root rather than to the panel.
	/// </summary>
	private ChristmasMagic_panelTooltipEndViewBase _tooltip;
	/// <summary>
	/// An empty initial handler lets Clicked invoke the event without a null check.
	/// </summary>
	public event Action FeatureClosed = () => { };
	private string XmasMagicEndingTooltipShown = "XmasMagicEndingTooltipShownV1";
}
