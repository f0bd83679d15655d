/*
 * Drives the Words lobby panel. It shows the total bag count, capped at "99+", and once per
 * session shows an end tooltip when the remaining time drops below a configured number of minutes.
 * HeadlineInfoUpdated runs both when the manager raises InfoUpdated and on every panel frame
 * update. The tooltip is created once in the constructor and attached to the topmost node of the
 * panel's tree.
 */
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public static class WordsPanelExtensions
    {
        public static void SetBalance(this IWordsPanel headlinePanel, int bagsCount)
        {
            // Counts above 99 are capped: 100 shows "99+", while 99 shows "99".
            headlinePanel.Value.Text = bagsCount <= 99 ? bagsCount.ToString() : "99+";              

            // The indicator is hidden only at exactly 0; any other count, including a negative
            // one, shows it.
            headlinePanel.Indicator.SendEventIfNeeded(bagsCount == 0 ? "hide" : "show");
        }
    }
    
    public class WordsLobbyPanelController: CompositeController<IOperation, WordsLobbyPanel>
    {
        private readonly IWordsManager _featureManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private Words_panelTooltipEndViewBase _beforeEndTooltip;
        
        public override System.Collections.Generic.IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                return new System.Collections.Generic.List<CompositeChildRegistration>()
                {
                    new CompositeChildRegistration(typeof(WordsPanelSubController), true, null, null, null, null, null),

                };
            }
        }


        public WordsLobbyPanelController(WordsLobbyPanel view, IOperation operation, IWordsManager featureManager, IUserInfoHolder userInfoHolder, IClientProperties clientProperties, IWordsClientEvents featureClientEvents, IViewFactory viewFactory) : base(view, operation)
        {
            _featureManager = featureManager;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;

            SetupActionEventHandler(v => _featureManager.InfoUpdated += v, v => _featureManager.InfoUpdated -= v, HeadlineInfoUpdated);
            SetupActionEventHandler(v => View.OnUpdate += v, v => View.OnUpdate -= v, HeadlineInfoUpdated);

            // Created eagerly, so ShowEndTooltip only has to play the show animation and set the
            // timer text.
            _beforeEndTooltip = CreateEndTooltip();
        }

        private Words_panelTooltipEndViewBase CreateEndTooltip()
        {
            Words_panelTooltipEndViewBase tooltip = _viewFactory.CreateView<Words_panelTooltipEndViewBase>();
            tooltip.Initialize();
            tooltip.DrawOrder = int.MaxValue;
            
            // The root is found on the calling thread, while the child is added later through the
            // view's Marshal.
            var root = GetRootNode(View);
            View.Marshal(() =>
            {
                root?.AddChild(tooltip);
            });

            return tooltip;
        }

        private BaseNode GetRootNode(BaseNode node)
        {
            BaseNode parent = node.Parent;

            // Walks up the Parent chain recursively; a node with no parent is its own root.
            return parent == null ? node : GetRootNode(parent);
        }

        private void HeadlineInfoUpdated()
        {
            // Without state there are no bags or end time to read, so the call does nothing.
            if (_featureManager.State == null)
                return;
            
            var timeToEnd = _featureManager.TimeToEnd;
            // The session key makes the toast happen once. With the default threshold of 10 and 8
            // minutes left, the first call stores the key, logs the event and shows the tooltip,
            // and later calls skip this block.
            if (!_userInfoHolder.SessionStoredProperties.ContainsKey("words.beforeEndToast.minutes") 
                && timeToEnd.TotalMinutes < _clientProperties.Get("words.beforeEndToast.minutes", 10))
            {
                _userInfoHolder.SessionStoredProperties["words.beforeEndToast.minutes"] = "true";
                
                _featureClientEvents.IndicatorEvent(WordsPanelEventValue.BeforeEndToast);
                ShowEndTooltip();
            }

            // Null counts add 0: bags of 3, null and 120 sum to 123, which is shown as "99+".
            View.SetBalance(_featureManager.State.Bags.Sum(p => p.Count ?? 0));
        }

        private void ShowEndTooltip()
        {
            if (_beforeEndTooltip != null)
            {
                _beforeEndTooltip.tooltip_show_tooltip();
                // The timer text is set only when the tooltip is shown; later calls skip this path
                // because the session key is already stored.
                _beforeEndTooltip.TimerTxt.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
            }
        }
    }
}
