/*
 * Runs the album panel in a scene. It hides or shows the panel from the manager's state, sets the
 * pack count, and opens the album flow on click. On each panel update it also drives the countdown
 * text and an end tooltip, which is created once and attached to the panel's topmost ancestor.
 * ProcessTimerEnd chooses among three cases on each update. It keeps the timer texts live while a
 * timer_end state is active. It shows the end toast once time has run out, then schedules a
 * refresh. It shows a before-end toast once per session when little time and some packs remain.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.AlbumHlV6.Actions;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Features.Common;
using Pulse;
using Pulse.Scene;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6PanelSubController : OperationControllerBase<IOperation, Node>
  {
    public event Action AfterClick = () => { };
    /// <summary>
    /// Milliseconds the before-end toast stays up. If it is shown at time T, empty is sent on the
    /// first update after T plus 4000 ms.
    /// </summary>
    public const int EndingToastDuration = 4000;
    private readonly IFlowCoordinator _flowCoordinator;
    private readonly IAlbumV6Manager _albumManager;
    private readonly IAlbumV6ClientEvents _albumClientEvents;
    private readonly IClientProperties _clientProperties;
    private readonly IUserInfoHolder _userInfoHolder;
    private readonly IAppState _appState;
    private readonly IViewFactory _viewFactory;

    /// <summary>
    /// Makes the end toast fire once per controller instance.
    /// </summary>
    private bool _tooltipShown;
    /// <summary>
    /// A value of -1 means the configured value has not been read yet; see SecondsBeforeEnd.
    /// </summary>
    private int _seconds = -1;
    private Node _endTooltip;
    private DateTime? _endTooltipTime;
    /// <summary>
    /// Set when the before-end toast is shown, and used to expire that toast after
    /// EndingToastDuration.
    /// </summary>
    private DateTime? _endingTooltipTime;

    /// <summary>
    /// Session-scoped key: once it is stored, the before-end toast is not shown again in the same
    /// session, even by a new controller.
    /// </summary>
    private string AlbumHeadlineEndingTooltipShown = "AlbumHeadlineEndingTooltipShown";

    public AlbumV6PanelSubController(
      Node view,
      IOperation operation,
      IFlowCoordinator flowCoordinator,
      IAlbumV6Manager albumManager,
      IAlbumV6ClientEvents albumClientEvents,
      IClientProperties clientProperties,
      IUserInfoHolder userInfoHolder,
      IAppState appState,
      IViewFactory viewFactory)
      : base(view, operation)
    {
      _flowCoordinator = flowCoordinator;
      _albumManager = albumManager;
      _albumClientEvents = albumClientEvents;
      _clientProperties = clientProperties;
      _userInfoHolder = userInfoHolder;
      _appState = appState;
      _viewFactory = viewFactory;
    }

    /// <summary>
    /// The view node must implement IAlbumV6Panel; otherwise the cast throws.
    /// </summary>
    public IAlbumV6Panel Panel => (IAlbumV6Panel)View;

    protected override void OnInitialize()
    {
      base.OnInitialize();

      // Created before UpdateView and before the update hook is attached, because ProcessTimerEnd
      // looks up nodes inside the tooltip.
      _endTooltip = CreateEndTooltip();

      SetupEventHandler(act => Panel.albumBtnClicked += act, act => Panel.albumBtnClicked -= act, Clicked);
      SetupActionEventHandler(act => _albumManager.InfoUpdated += act, act => _albumManager.InfoUpdated -= act, HeadlineInfoUpdated);

      UpdateView();
      Panel.OnUpdate += OnUpdate;
    }

    private Node CreateEndTooltip()
    {
      var endTooltip = _viewFactory.CreateView<AlbumHl_panelTooltipEndViewBase>();
      endTooltip.Initialize();
      // The maximum draw order makes the tooltip draw over its siblings under the root.
      endTooltip.DrawOrder = int.MaxValue;

      var root = GetRootNode(View);
      // The root is found on the calling thread, but the child is added inside View.Marshal.
      View.Marshal(() =>
      {
        root?.AddChild(endTooltip);
      });

      return endTooltip;
    }

    private BaseNode GetRootNode(BaseNode node)
    {
      // Walks Parent links upward recursively; a node without a parent is its own root.
      var parent = node.Parent;
      if (parent == null)
        return node;

      return GetRootNode(parent);
    }

    protected override void OnStop()
    {
      base.OnStop();
      Panel.OnUpdate -= OnUpdate;
    }

    private void OnUpdate()
    {
      ProcessTimerEnd();
    }

    private int SecondsBeforeEnd
    {
      get
      {
        if (_seconds == -1)
        {
          // Read from client properties on first use, defaulting to 600 seconds, and cached after
          // that. A configured value of -1 would be read again on every access.
          _seconds = _clientProperties.Get<int>("albumHeadline.beforeEndToast.seconds", 600);
        }
        return _seconds;
      }
    }

    private void ProcessTimerEnd()
    {
      // Nothing is processed while the panel is hidden, including the end tooltip states.
      if (View.Hidden)
        return;

      if (_albumManager.ShowTimer)
      {
        TimeSpan timeToEnd = _albumManager.TimeToEnd;
        Panel.TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd);
      }
      else
      {
        Panel.TimerBGStates.SendEventIfNeeded("timer_static_hide");
      }

      var endTooltipNode = _endTooltip.FindById("endTooltip");
      var tooltipNode = _endTooltip.FindById("tooltip");

      // While a timer_end state is active, the tooltip's timer texts are refreshed on each update,
      // and neither toast branch below runs.
      if (endTooltipNode.AnyActiveState(state => state.Id.Contains("timer_end")))
      {
        endTooltipNode.FindAllById<TextRendererNode>("timerTxt").DoForEach(text =>
        {
          text.Text = TimeUtils.FormatFeatureTimer(_albumManager.TimeToEnd);
        });

        endTooltipNode.FindAllById<TextRendererNode>("timerGoldTxt").DoForEach(text =>
        {
          text.Text = TimeUtils.FormatFeatureTimer(_albumManager.TimeToEnd);
        });

        // Expires the toast 4000 ms after _endingTooltipTime. While that field is null, this
        // branch never sends empty.
        if (_endingTooltipTime != null && _endingTooltipTime.Value.AddMilliseconds(EndingToastDuration) < DateTime.Now)
        {
          endTooltipNode.SendEvent("empty");
        }
      }
      else if (_albumManager.TimeToEnd.TotalMilliseconds < 0)
      {
        // On the first update after the end time, this reports the toast, hides the panel, shows
        // the end tooltip and schedules a manager refresh.
        if (!_tooltipShown)
        {
          _albumClientEvents.IndicatorEvent(AlbumV6PanelEventValue.EndingToast);
          Panel.Hide();
          _tooltipShown = true;
          _endTooltipTime = DateTime.Now;
          endTooltipNode.SendEvent("show_regular_end");
          tooltipNode.SendEventIfNeeded("show_tooltip");

          // Called without awaiting, so the update loop does not wait through the 5 second delay.
          RefreshStateAfterDelay();
        }
        // Once the tooltip reaches its hide state, the view is hidden, and the check at the top
        // then stops further processing.
        if (tooltipNode.AnyActiveState("hide_tooltip"))
        {
          View.Hidden = true;
        }
      }
      else if (!_userInfoHolder.SessionStoredProperties.ContainsKey(AlbumHeadlineEndingTooltipShown)
        && _albumManager.TimeToEnd.TotalSeconds < SecondsBeforeEnd
        && (_albumManager.State?.Packs).GetAllPackCount() > 0)
      {
        // Reached when the session key is absent, fewer than SecondsBeforeEnd seconds remain, and
        // at least one pack exists. For example, 300 s left with the 600 default and 2 packs shows
        // the toast.
        _albumClientEvents.IndicatorEvent(AlbumV6PanelEventValue.BeforeEndToast);
        // Storing the key makes this branch run once per session.
        _userInfoHolder.SessionStoredProperties[AlbumHeadlineEndingTooltipShown] = "shown";
        endTooltipNode.SendEvent("show_regular_timer_end");
        tooltipNode.SendEventIfNeeded("show_tooltip");
        _endingTooltipTime = DateTime.Now;
      }
    }

    /// <summary>
    /// Waits 5000 ms on the game timer and then asks the manager to refresh. ConfigureAwait(false)
    /// means neither await resumes on the original context.
    /// </summary>
    private async Task RefreshStateAfterDelay()
    {
      // force refresh
      await GameTimer.Wait(5000).ConfigureAwait(false);
      await _albumManager.Refresh().ConfigureAwait(false);
    }

    public void UpdateView()
    {
      // The panel is hidden when the feature is disabled, when there is no state, when no time is
      // left, or when the active machine is in the no-features slot group. For example, a
      // TimeToEnd of 0 s hides it.
      View.Hidden = !_albumManager.Enabled || _albumManager.State == null || _albumManager.TimeToEnd.TotalSeconds <= 0 || (_appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id));

      if (View.Hidden)
        return;

      var packsCount = _albumManager.State?.Packs.GetAllPackCount() ?? 0;
      Panel.SetCardPacksCount(_albumManager, packsCount);
    }

    private void HeadlineInfoUpdated()
    {
      UpdateView();
    }

    private async Task Clicked()
    {
      _albumClientEvents.IndicatorEvent(AlbumV6PanelEventValue.Clicked);
      // The view is refreshed only after the album flow finishes, and then AfterClick subscribers
      // run.
      await _flowCoordinator.ShowAlbumV6().ConfigureAwait(false);
      UpdateView();
      AfterClick();
    }
  }
}
