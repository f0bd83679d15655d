/*
 * Provides the touch surface over the volatility scroll area and turns a finished touch into a
 * selector move. On each up event it fetches the choose controller from the container again and
 * ignores the touch while a shift is running. Otherwise it maps the touch Y through
 * DestinationForTouch to MoveTo0, MoveTo1 or MoveTo2. HUD availability events switch touch
 * handling off and on.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    public class VolatilityNode : Node
    {
        private readonly ServiceContainer _container;
        private bool _isActive;
        private Game117VolatilityChooseController _chooseController;
        private IHudCoordinator _hudCoordinator;
        
        public VolatilityNode(ServiceContainer container, Game game) : base(game)
        {
            _container = container;
            _isActive = true;
            // This lookup runs while the controller's constructor is still building this node;
            // DoSwipeTouch fetches the controller again before using it.
            _chooseController = _container.GetService<Game117VolatilityChooseController>();
            _hudCoordinator = container.GetService<IHudCoordinator>();
            _hudCoordinator.Available += OnHudAvailable;
            _hudCoordinator.Unavailable += OnHudUnavailable;      
        }

        private void OnHudUnavailable()
        {
            IsTouchable = false;
        }

        private void OnHudAvailable()
        {
            IsTouchable = true;
        }

        protected virtual void DeactivateCheat()
        {
            _isActive = false;
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The touch area covers the node's own bounds, which the controller sets to the scroll
            // holder's size.
            TouchableArea = new Rectangle(0, 0, BoundingRect.Width, BoundingRect.Height);
            IsTouchable = true;
            // The handler is detached in OnDeinitialize, so a removed node no longer reacts to
            // touches.
            TouchEvent += DoSwipeTouch;
        }
        
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            TouchEvent -= DoSwipeTouch;
        }

        public virtual void DoSwipeTouch(Node obj, AbstractTouchEvent e)
        { 
            var upEvent = e as UpEvent;
            _chooseController = _container.GetService<Game117VolatilityChooseController>();
            // Only the release of a touch acts; other touch events and touches during a running
            // shift are ignored.
            if (upEvent != null && _chooseController.IsStateFinished)
            {
                int destination = _chooseController.DestinationForTouch(upEvent.UpTouch.Location.Y);
                switch (destination)
                {
                    case 0:
                        _chooseController.MoveTo0();
                        break;
                    case 1:
                        _chooseController.MoveTo1();
                        break;
                    case 2:
                        _chooseController.MoveTo2();
                        break;
                }
            }
        }
    }
}
