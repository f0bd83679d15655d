/*
 * Shifts the start and end free-spins popup views sideways while a contest runs, but only when the
 * display's nearest aspect is 4:3. On each init the flag is cleared and two handlers are attached
 * to the composite contest controller. Contest start moves both views right by half the contest
 * view's width, and contest end moves them back by the same amount. The _moved flag pairs start
 * with end, so neither handler shifts the views twice in a row.
 */
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    public class Game43StartFreeSpinsContestFeature : StateMachineListener
    {
        private readonly Node _view;
        private readonly Node _viewEnd;
        /// <summary>
        /// True while both popups sit in their shifted position; shared by the start and end
        /// handlers.
        /// </summary>
        private bool _moved;

        public Game43StartFreeSpinsContestFeature(Pulse.ServiceContainer container) : base(container)
        {
            var startFreeSpinsPopupProvider = container.GetService<StartFreeSpinsPopupProvider>();
            _view = startFreeSpinsPopupProvider.View.View;
            var endFreeSpinsPopupProvider = container.GetService<EndFreeSpinsPopupProvider>();
            _viewEnd = endFreeSpinsPopupProvider.View.View;
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _moved = false;
            var controller = Container.GetService<GameOperation>().Controller.GetChild<CompositeContestController>();
            var displayConfiguration = Container.GetService<IDisplayConfigurationGame>();
            // On any other aspect the method returns before subscribing, so the popups keep their
            // layout positions.
            if (displayConfiguration.DisplayConfiguration.GetNearestAspect() != Solrivex.Common.View.AspectType.Ratio4X3)
                return;

            controller.OnContestStarted += () =>
            {
                if (_moved)
                    return;
                _moved = true;
                // Example: with a contest view 300 wide, a popup at X=100 moves to X=250. The end
                // handler subtracts half the width read at that moment, so it returns to 100 only
                // if the width is unchanged.
                _view.TransformModel.Position = new Pulse.Vector2D(_view.TransformModel.Position.X + controller.GetChild<ContestController>().View.BoundingRect.Width / 2, _view.TransformModel.Position.Y);
                _viewEnd.TransformModel.Position = new Pulse.Vector2D(_viewEnd.TransformModel.Position.X + controller.GetChild<ContestController>().View.BoundingRect.Width / 2, _viewEnd.TransformModel.Position.Y);
            };

            controller.OnContestEnded += () =>
            {
                if (!_moved)
                    return;
                _moved = false;
                _view.TransformModel.Position = new Pulse.Vector2D(_view.TransformModel.Position.X - controller.GetChild<ContestController>().View.BoundingRect.Width / 2, _view.TransformModel.Position.Y);
                _viewEnd.TransformModel.Position = new Pulse.Vector2D(_viewEnd.TransformModel.Position.X - controller.GetChild<ContestController>().View.BoundingRect.Width / 2, _viewEnd.TransformModel.Position.Y);
            };
        }
    }
}
