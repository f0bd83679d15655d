/*
 * Drives the auto-spin count panel. Each of its six buttons stores a fixed count in the shared
 * AutoSpinsCounterController, reports that count to analytics, and then asks the
 * SpinViewController to start auto-spin. Showing the panel sends a show event chosen by game id
 * and installs a click-outside filter on the scene root that calls HidePanel. Hiding sends the
 * matching hide event and removes that filter, and the back key also hides the panel. The
 * constructor reads its services from the container, except SpinViewController, which is fetched
 * on first use.
 */
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class AutoSpinPanelView : BaseSlotView<AutoSpinPanelViewController>, IBackHandler
    {
        private ServiceContainer _container;
        private readonly SlotSession _slotSession;
        private readonly Node _panel;
        private readonly ButtonNode _btn0;
        private readonly ButtonNode _btn1;
        private readonly ButtonNode _btn2;        
        private readonly ButtonNode _btn3;
        private readonly ButtonNode _btn4;
        private readonly ButtonNode _btnUnl;
        private Node _parent;       
        private Node _hudParent;
        private SpinViewController _controller;
        private AutoSpinsCounterController _autoSpinsCounter;
        private ClickedOutsideEventFilter _eventFilter;
        private readonly SlotAnalytics _slotAnalytics;

        /// <summary>
        /// Resolves the spin controller from the container on first access and caches it; later
        /// reads reuse the same instance, and a null result is looked up again on the next access.
        /// </summary>
        private SpinViewController Controller
        {
            get
            {
                if (_controller == null)
                {
                    _controller = _container.GetService<SpinViewController>();
                }
                return _controller;
            }
        }

        public AutoSpinPanelView(Node parent, Node hudParent, ServiceContainer container) : base(parent)
        {
            _container = container;
            _slotSession = _container.GetService<SlotSession>();
            _slotAnalytics = _container.GetService<SlotAnalytics>();
            _autoSpinsCounter = _container.GetService<AutoSpinsCounterController>();
            _panel = parent.FindById<Node>("AutoSpinPanel");
            _parent = parent;
            _hudParent = hudParent;
            
            _btn0 = parent.FindById<ButtonNode>("AutoSpinBtn_0");
            // Each button gets two handlers in this order, so the count is stored before
            // OnSpinClicked starts auto-spin; C# events invoke their handlers in subscription
            // order.
            _btn0.Clicked += () => SetAutoSpinCount(10);
            _btn0.Clicked += OnSpinClicked;
            
            _btn1 = parent.FindById<ButtonNode>("AutoSpinBtn_1");
            _btn1.Clicked += () => SetAutoSpinCount(25);
            _btn1.Clicked += OnSpinClicked;
            
            _btn2 = parent.FindById<ButtonNode>("AutoSpinBtn_2");
            _btn2.Clicked += () => SetAutoSpinCount(50);
            _btn2.Clicked += OnSpinClicked;
            
            _btn3 = parent.FindById<ButtonNode>("AutoSpinBtn_3");
            _btn3.Clicked += () => SetAutoSpinCount(100);
            _btn3.Clicked += OnSpinClicked;
            
            _btn4 = parent.FindById<ButtonNode>("AutoSpinBtn_4");
            _btn4.Clicked += () => SetAutoSpinCount(500);
            _btn4.Clicked += OnSpinClicked;
            
            _btnUnl = parent.FindById<ButtonNode>("AutoSpinBtnUnlim");
            // -1 is the count stored for the unlimited option; SetUnlimitedSpins stores the same
            // value with the same analytics label.
            _btnUnl.Clicked += () => SetAutoSpinCount(-1);
            _btnUnl.Clicked += OnSpinClicked;
        }

        private void SetAutoSpinCount(int count)
        {
            _autoSpinsCounter.Count = count;
            // Analytics receives the count as text, for example "25" or "-1".
            _slotAnalytics.TrackImmediate("AutoSpinCount", count.ToString());
        }

        public void SetUnlimitedSpins()
        {
            _autoSpinsCounter.Count = -1;
            _slotAnalytics.TrackImmediate("AutoSpinCount", (-1).ToString());
        }

        private void OnSpinClicked()
        {
            Controller.AutoSpinClicked();
        }

        public void HidePanel()
        {
            // Only the listed game ids get the plain hide event, and every other game gets the
            // _unlim variant; ShowPanel checks the same id list, so show and hide events stay
            // paired.
            if (_slotSession.GameId == "53" || _slotSession.GameId == "78" || _slotSession.GameId == "79" || _slotSession.GameId == "80" || _slotSession.GameId == "20080") 
            {
                _panel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide"));
            }
            else
            {
                _panel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim"));
            }
            
            // Removing the filter here ends outside-click tracking whether the panel was closed by
            // the filter itself, by the back key or by another caller.
            UnregisterOutsideClickListener();
        }

        public void ShowPanel()
        {
            if (_slotSession.GameId == "53" || _slotSession.GameId == "78" || _slotSession.GameId == "79" || _slotSession.GameId == "80" || _slotSession.GameId == "20080") 
            {
                _panel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show"));
            }
            else
            {
                _panel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim"));
            }

            // These HUD nodes are looked up on every show. Together with the view container and
            // the six buttons, they form the node set that the outside-click filter is built with.
            var risk = _hudParent.FindById<Node>("PlayBtn");
            var cover = _hudParent.FindById<Node>("coverSpinNode");
            
            RegisterOutsideClickListener(HidePanel, _viewContainer, risk, cover, 
                _btn0, _btn1, _btn2, _btn3, _btn4, _btnUnl);
        }

        private void RegisterOutsideClickListener(System.Action clickedOutsideHandler, params Node[] nodes)
        {
            // The filter is kept in a field so that UnregisterOutsideClickListener can remove the
            // same instance from the root later.
            _eventFilter = new ClickedOutsideEventFilter(clickedOutsideHandler, nodes);
            var rootNode = _viewContainer.GetRoot();
            rootNode.EventFilters.Add(_eventFilter);
        }
        
        private void UnregisterOutsideClickListener()
        {
            var rootNode = _viewContainer.GetRoot();
            rootNode.EventFilters.Remove(_eventFilter);
            _eventFilter = null;
        }

        /// <summary>
        /// Always consumes the back key by returning true after hiding the panel.
        /// </summary>
        public bool HandleBackKey()
        {
            HidePanel();
            return true;
        }
    }
}
