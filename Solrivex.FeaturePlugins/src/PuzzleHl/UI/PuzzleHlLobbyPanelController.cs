/*
 * Lobby panel controller with one child, the panel sub-controller; it refreshes the panel's chip
 * count whenever the service raises ChipReceived and keeps the arrow button off.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Common.Controllers;
    using FeaturePlugins.PuzzleHl.Services;

    internal class PuzzleHlLobbyPanelController : CompositeController<Common.Operations.IOperation, PuzzleHlLobbyPanel>
    {
        private readonly IPuzzleHlService _puzzleHlService;

        /// <summary>
        /// A new list is built on each read.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>
        {
            new CompositeChildRegistration(typeof(PuzzleHlPanelSubController), true, null, null, null)
        };

        public PuzzleHlLobbyPanelController(PuzzleHlLobbyPanel view, Common.Operations.IOperation operation, IPuzzleHlService puzzleHlService)
            : base(view, operation)
        {
            _puzzleHlService = puzzleHlService;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            SetupActionEventHandler<int>(
                act => _puzzleHlService.ChipReceived += act,
                act => _puzzleHlService.ChipReceived -= act,
                ChipsReceived);

            View.arrowBtn_dis();
            // The chained assignment sets touchability, activity and visibility all to false in
            // one statement.
            View.ArrowBtn.IsTouchable = View.ArrowBtn.Active = View.ArrowBtn.Visible = false;
        }

        private void ChipsReceived(int obj)
        {
            // The event's int argument is ignored; the count is read from the service, and while
            // the "collectChipsPopup" tutorial is still needed the panel shows 0 instead.
            var chipsCount = _puzzleHlService.IsTutorialNeeded("collectChipsPopup") ? 0 : _puzzleHlService.ChipCount;
            View.SetChipsCount(chipsCount);
        }
    }
}
