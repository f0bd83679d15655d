/*
 * Keeps a row of clickable page indicators in a container node in step with a page count and the
 * current page. CreateIndicatorsIfNeeded rebuilds only when the number of indicator children
 * differs from the page count. It reuses existing children by copying positions from freshly made
 * indicators, then can recenter the row around the container's first position. Each new indicator
 * raises IndicatorClicked with its page number, and UpdateIndicators selects only the child whose
 * index equals the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Point = Pulse.Point;
using Rectangle = Pulse.Rectangle;
using Size = Pulse.Size;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class IndicatorsController<TPageIndicator> : IIndicatorsController where TPageIndicator : Node, ITilePageIndicator
    {
        private readonly Node _indicatorContainer;
        private readonly IViewFactory _viewFactory;
        private readonly Vector2D _initialIndicatorsPosition;

        public event Action<int> IndicatorClicked = a => { };

        public IndicatorsController(Node indicatorContainer, IViewFactory viewFactory)
        {
            _indicatorContainer = indicatorContainer;
            _viewFactory = viewFactory;
            // Captured once, so centering always offsets from the original position and never
            // compounds on an already shifted one.
            _initialIndicatorsPosition = _indicatorContainer.TransformModel.Position;
        }

        public bool PageIndicatorsCentered { get; set; }

        public void CreateIndicatorsIfNeeded(int pageCount)
        {
            var currentPages = _indicatorContainer.Children.OfType<ITilePageIndicator>().OfType<Node>().ToList();
            if (currentPages.Count != pageCount)
            {
                var indicators = CreatePageIndicators(pageCount);
                AddIndicators(_indicatorContainer, indicators);

                if (PageIndicatorsCentered)
                {
                    // Summed widths are scaled into container space; e.g. three 20-wide indicators
                    // at scale 0.5 give 30, so the row moves 15 left of its initial X.
                    var width = indicators.Sum(indicator => indicator.BoundingRect.Width) * _indicatorContainer.TransformModel.Scale.X;
                    _indicatorContainer.TransformModel.Position = new Vector2D(_initialIndicatorsPosition.X - width / 2,
                                                                    _initialIndicatorsPosition.Y);
                }
            }
        }

        private void AddIndicators(Node indicatorContainer, List<Node> indicators)
        {
            var i = 0;
            var toDispose = new List<Node>();
            // Existing children take the new indicators' positions and keep their own page numbers
            // and handlers; the new indicators at those indices are never added, so they are
            // disposed.
            for (i = 0; i < indicatorContainer.Children.Count && i < indicators.Count; i++)
            {
                indicatorContainer.Children[i].TransformModel.Position = indicators[i].TransformModel.Position;
                toDispose.Add(indicators[i]);
            }

            // Disposal is handed to ContextMarshaller on the container's game rather than done
            // inline.
            ContextMarshaller.MarshalAsync(_indicatorContainer.Game, () => toDispose.DoForEach(c => c.Dispose()));

            // Extra children are removed from the end backwards so the remaining indices stay
            // valid; e.g. 5 children and 3 pages remove indices 4, then 3.
            for (var j = indicatorContainer.Children.Count - 1; j >= i; j--)
            {
                _indicatorContainer.RemoveChild(_indicatorContainer.Children[j]);
            }

            for (; i < indicators.Count; i++)
            {
                var indicator = indicators[i];
                indicatorContainer.AddChild(indicator);
            }
        }

        private List<Node> CreatePageIndicators(int pageCount)
        {
            var indicators = new List<Node>();
            for (var i = 0; i < pageCount; i++)
            {
                var indicator = CreatePageIndicator(i);
                // Indicators sit one touch-area width apart from left to right; with a 24-wide
                // touch area, page 2 starts at X 48.
                var pageStart = i * indicator.TouchableArea.Width;
                indicator.TransformModel.Position = new Vector2D(pageStart, 0);

                Action handler = () => IndicatorClicked(indicator.PageNumber);
                indicator.IndicatorBtnClicked += handler;
                // The unsubscription is tied to the indicator's lifetime as an owned dispose
                // action.
                indicator.AddOwnerhip(new DisposeAction(() => indicator.IndicatorBtnClicked -= handler));

                indicator.Initialize();
                indicators.Add(indicator);
            }

            return indicators;
        }

        private TPageIndicator CreatePageIndicator(int pageNumber)
        {
            var indicator = _viewFactory.CreateView<TPageIndicator>(null);
            indicator.RemoveMask();
            indicator.PageNumber = pageNumber;

            return indicator;
        }

        public void UpdateIndicators(int currentPage)
        {
            for (var i = 0; i < _indicatorContainer.Children.Count; i++)
            {
                // The cast needs every child to be a TPageIndicator, and the child index is
                // compared with the page, so child order must match page order.
                var indicator = (TPageIndicator) _indicatorContainer.Children[i];
                indicator.Selected = i == currentPage;
            }
        }
    }
}
