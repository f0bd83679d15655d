/*
 * Links the footer's "btnAddBox" buttons to the "statesAddBox" state node. Setting CanBuy sends
 * "hide" to that node when true and "show" when false, and every button click sets it to true.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79
{
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using ReelEngine.GameComponentsProviders;
    using Slots.Common;

    internal class Game79BoxBtnController : StateMachineListener
    {
        private Node _addBtnControl;

        private List<ButtonNode> _addBtn;

        public bool CanBuy
        {
            get => _isActive;
            set
            {
                if (value)
                {
                    _addBtnControl.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
                else
                {
                    _addBtnControl.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }

                _isActive = value;
            }
        }

        /// <summary>
        /// Starts true without sending any event, so the node keeps its footer default until CanBuy
        /// is first assigned.
        /// </summary>
        private bool _isActive = true;

        public Game79BoxBtnController(ServiceContainer container) : base(container)
        {
            // Requires the resources provider to be a SolrivexGameResourcesProvider. Any other
            // type makes the cast null and the next line throws.
            var gameResources = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;

            var footerResources = gameResources.Footer;
            _addBtnControl = footerResources.FindById<Node>("statesAddBox");
            _addBtn = footerResources.FindAllById<ButtonNode>("btnAddBox");

            foreach (var btn in _addBtn)
            {
                btn.Clicked += () => CanBuy = true;
            }
        }
    }
}
