/*
 * Popup operation whose result is a Task<IExternalBonusResponse>. It wraps a new game node in the
 * view and asks the controller factory for an ExternalMiniGameController bound to this operation
 * and a starting bonus response. That controller later completes the operation with its result
 * task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Payment.Dto;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus
{
    /// <inheritdoc />
    public class ExternalMiniGameOperation : PopupOperation<ExternalMiniGameController, ExternalMiniGameView,
        Task<IExternalBonusResponse>>
    {
        private readonly Game _game;
        private readonly IControllerFactory _controllerFactory;
        private readonly FinishedPurchaseDTO _finishedPurchase;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalMiniGameOperation"/> class.
        /// </summary>
        /// <param name="finishedPurchase">Finished purchase</param>
        /// <param name="context">The context.</param>
        /// <param name="game">The game.</param>
        /// <param name="controllerFactory">The controller factory.</param>
        public ExternalMiniGameOperation
            (FinishedPurchaseDTO finishedPurchase, IOperationContext context, Game game, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _game = game;
            _controllerFactory = controllerFactory;
            _finishedPurchase = finishedPurchase;
        }

        /// <summary>
        /// Initializes the controller and view.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="view">The view.</param>
        protected override void InitControllerAndView(out ExternalMiniGameController controller, out ExternalMiniGameView view)
        {
            // The root node uses the game's own content manager. The view takes its bounds and
            // hosts it as a child.
            var node = new Node(_game, _game.ContentManager);

            view = new ExternalMiniGameView(node);

            // Starting response: the bonus is marked started, with a "default" round of one
            // attempt and none used. The controller passes it to BonusGame.Start.
            var fakeBonusResponse = new BonusResponse()
            {
                BonusStarted = true,
                currentRound = new BonusRound() { attemps = 1, attempsUsed = 0, roundType = "default" }
            };

            // Creates the controller for this view and operation and supplies the starting
            // response as an extra argument.
            controller = _controllerFactory.CreateWithView<ExternalMiniGameController>(view, this, fakeBonusResponse);
        }

        public override bool HandleBackKey()
        {
            // Returns true on every call, whatever state the mini game is in.
            return true;
        }

        /// <summary>
        /// Finishes the execution.
        /// </summary>
        protected override async Task FinishExecution()
        {
            
        }
    }
}
