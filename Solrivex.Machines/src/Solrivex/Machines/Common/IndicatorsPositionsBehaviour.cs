/*
 * Wraps a feature's indicator node in a left-side or right-side holder view and keeps its
 * placement in step with the indicators-positions manager. Init must run first. It stores the
 * support object, computes the high-roller flag for the machine, moves the indicator into a holder
 * and subscribes to ProgressUpdate. Each ProgressUpdate reads the place again and passes it to the
 * holder. Dispose unsubscribes and clears the references, which makes any later update do nothing.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Features.IndicatorsPositions.UI;
using Pulse;
using Pulse.Scene;
using System;
using System.Runtime.CompilerServices;

namespace Solrivex.Machines.Common
{
    public class IndicatorsPositionsBehaviour
    {
        public IIndicatorHolder HolderView => _holderView;

        private readonly IViewFactory _viewFactory;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IIndicatorsPositionsManager _ipManager;

        /// <summary>
        /// Set by CreateIndicatorHolder. It is null before Init and after Dispose.
        /// </summary>
        private IIndicatorHolder _holderView;
        private IIndicatorsPositionsSupport _ipSupport;
        /// <summary>
        /// This flag is passed to the manager, so the same feature can have different places in
        /// high-roller games and regular games.
        /// </summary>
        private bool _isHrr;
        private Node _indicator;

        public IndicatorsPositionsBehaviour(IViewFactory viewFactory, ILobbyArenaHolder lobbyArenaHolder, IIndicatorsPositionsManager ipManager)
        {
            _viewFactory = viewFactory;
            _lobbyArenaHolder = lobbyArenaHolder;
            _ipManager = ipManager;
        }

        public void Init(GameOperation operation, Node indicator, IIndicatorsPositionsSupport ipSupport)
        {
            _ipSupport = ipSupport;
            _isHrr = _lobbyArenaHolder.IsHighRollerGame(operation.MachineInfo.Id);
            _indicator = indicator;

            SetupIndicatorPosition();
            _ipManager.ProgressUpdate += OnProgressUpdated;
        }

        private void OnProgressUpdated()
        {
            UpdateIndicatorPosition();
        }

        public void Dispose()
        {
            _ipManager.ProgressUpdate -= OnProgressUpdated;
            _holderView = null;
            _ipSupport = null;
            _indicator = null;
        }

        public void SetupIndicatorPosition()
        {
            CreateIndicatorHolder(_indicator);
            UpdateIndicatorPosition();
        }

        public void CreateIndicatorHolder(Node indicator)
        {
            (_holderView as Node)?.RemoveChild(indicator);

            // The side only decides which holder type to build. The exact place on that side is
            // applied afterwards by UpdateIndicatorPosition.
            bool isRightSide = IsRightSideIndicator();

            if (isRightSide)
            {
                _holderView = _viewFactory.CreateView<IndicatorsPositionsRightHolderView>();
            }
            else
            {
                _holderView = _viewFactory.CreateView<IndicatorsPositionsLeftHolderView>();
            }

            // The holder takes the indicator's draw order, so it layers where the indicator did.
            _holderView.DrawOrder = indicator.DrawOrder;

            // The holder is added to the indicator's parent before the indicator is removed from
            // that parent, because both calls read indicator.Parent.
            indicator.Parent.AddChild((Node)_holderView);
            indicator.Parent.RemoveChild(indicator);
            _holderView.PanelHolder.AddChild(indicator);
        }

        public bool IsRightSideIndicator()
        {
            IndicatorsPositionsPlace indicatorPositionsPlace = GetIndicatorPosition();

            // This matches on the enum name, so TopRight or BottomRight choose the right-side
            // holder, and any name without "right" chooses the left-side one.
            var isRightSide = indicatorPositionsPlace.ToString().ToLower().Contains("right");

            return isRightSide;
        }

        public void UpdateIndicatorPosition()
        {
            // Makes calls made before Init or after Dispose do nothing.
            if (_holderView != null && _ipSupport != null)
            {
                var indicatorPositionsPlace = GetIndicatorPosition();
                _holderView.UpdateIndicatorPosition(indicatorPositionsPlace);
            }
        }

        private IndicatorsPositionsPlace GetIndicatorPosition()
        {
            var position = _ipManager.GetSlotPosition(_ipSupport.FeatureName, _isHrr);
            // None means the manager holds no place for this feature. The support's DefaultPlace
            // is used instead, for example TopRight for the competition panel, and BottomRight is
            // the last fallback.
            if (position != IndicatorsPositionsPlace.None) return position;

            return _ipSupport?.DefaultPlace ?? IndicatorsPositionsPlace.BottomRight;
        }
    }
}
