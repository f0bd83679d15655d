/*
 * Change-bet behaviour for this game that reports and clears feature progress across several
 * controllers resolved from the container. HasProgress and ResetProgress override the base
 * component's hooks.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    public class Game188SpecialChangeBetComponent : SpecialChangeBetComponent
    {
        private Game188BatsController _batsController;
        private readonly Game188BottomProgressController _bottomController;
        private readonly Game188TopProgresController _topProgressContoller;
        private readonly Game188WildFrame _wildFrame;

        public Game188SpecialChangeBetComponent(ServiceContainer container) : base(container)
        {
            _batsController = container.GetService<Game188BatsController>();
            _bottomController = container.GetService<Game188BottomProgressController>();
            _topProgressContoller = container.GetService<Game188TopProgresController>();
            _wildFrame = container.GetService<Game188WildFrame>();
        }

        /// <summary>
        /// Progress counts if the bats or the bottom progress controller report any. The wild frame
        /// is not consulted here.
        /// </summary>
        protected override bool HasProgress => _batsController.HasProgress || _bottomController.HasProgress;
        /// <summary>
        /// Builds one action that runs the bats, bottom progress and wild frame resets in parallel,
        /// so it finishes when the slowest one does.
        /// </summary>
        protected override Pulse.Actions.AbstractAction ResetProgress()
        {
            return new ParallelAction(_batsController.ResetProgress(),
                _bottomController.ResetProgress(),
                _wildFrame.ResetProgress());
        }
    }
}
