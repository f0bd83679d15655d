using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Network.Api.SnakesAndLadders.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// Runs the board: the rolls held, the round and its level. A roll spends a die on the
    /// server, moves the avatar through the moves it brought and shows the prize of each move
    /// that won coins. A round whose avatar reached the finish is collected; after the last round
    /// the next cycle starts and the restart notice is shown.
    /// </summary>
    public class SnakesAndLaddersPopupController : OperationControllerBase<SnakesAndLaddersPopupOperation, SnakesAndLaddersPopupView>
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly Node[] _levels = new Node[SnakesAndLaddersConstants.RoundsCount];
        private bool _rolling;

        public SnakesAndLaddersPopupController(SnakesAndLaddersPopupView view, SnakesAndLaddersPopupOperation operation,
            ISnakesAndLaddersManager featureManager, ISnakesAndLaddersClientEvents featureClientEvents, IViewFactory viewFactory)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.MainPopup, SnakesAndLaddersPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.rollBtnClicked += act, act => View.rollBtnClicked -= act, RollClicked);
            SetupActionEventHandler(act => _featureManager.SpinProgressUpdate += act, act => _featureManager.SpinProgressUpdate -= act, ShowState);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            ShowState();
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.MainPopup, SnakesAndLaddersPopupEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            if (_rolling || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Manager events and roll replies arrive off the game thread, so the scene is drawn on it.
        /// </summary>
        private void ShowState() => ContextMarshaller.Marshal(View.Game, DrawState);

        private void DrawState()
        {
            var state = _featureManager.State;
            var rolls = state?.DiceAttempts ?? 0;
            View.RollsTxt.Text = rolls.ToString();
            View.RoundTxt.Text = ((state?.CurrentRound ?? 0) + 1).ToString();
            if (rolls > 0)
                View.rollBtn_up();
            else
                View.rollBtn_dis();

            var round = Math.Max(0, Math.Min(SnakesAndLaddersConstants.RoundsCount - 1, state?.CurrentRound ?? 0));
            ShowLevel(round);
            MoveAvatar(round, state?.Rounds?.ElementAtOrDefault(round)?.CurrentPosition ?? 0, null);
        }

        /// <summary>
        /// Each round has its own level, built on first use; only the round's level is shown.
        /// </summary>
        private void ShowLevel(int round)
        {
            if (_levels[round] == null)
            {
                _levels[round] = CreateLevel(round);
                _levels[round].Initialize();
                View.LevelHolder.AddChild(_levels[round]);
            }

            for (int i = 0; i < _levels.Length; i++)
            {
                if (_levels[i] != null)
                    _levels[i].Hidden = i != round;
            }
        }

        private Node CreateLevel(int round)
        {
            switch (round)
            {
                case 0: return _viewFactory.CreateView<SnakesAndLaddersLevel_0ViewBase>();
                case 1: return _viewFactory.CreateView<SnakesAndLaddersLevel_1ViewBase>();
                default: return _viewFactory.CreateView<SnakesAndLaddersLevel_2ViewBase>();
            }
        }

        /// <summary>
        /// Puts the avatar on the cell of the position (the last cell is the finish) and plays
        /// the move's animation, if any.
        /// </summary>
        private void MoveAvatar(int round, int position, string avatarEvent)
        {
            var level = _levels[round];
            var avatar = level?.FindById("userAvatar");
            var cell = level?.FindById("cell_" + position) ?? level?.FindById("finish_" + position);
            if (avatar == null || cell == null)
                return;

            if (avatar.Parent != null)
                avatar.TransformModel.Position = cell.PositionToParent(avatar.Parent);
            if (avatarEvent != null)
                avatar.SendEvent(avatarEvent);
        }

        /// <summary>
        /// A slide plays the snake whose head it left; a move that won coins opens the chest it
        /// landed on.
        /// </summary>
        private void PlayMove(int round, SnakesDiceResultDTO move)
        {
            var avatarEvent = AvatarEvent(_featureManager.State?.Boards?.ElementAtOrDefault(round), move);
            MoveAvatar(round, move.PositionAfter ?? 0, avatarEvent);
            if (avatarEvent == SlideEvent)
                _levels[round]?.FindById("snake_" + move.PositionBefore)?.SendEvent("snake_anim");
            if (move.RewardAmount > 0)
                _levels[round]?.FindById("chest_" + move.PositionAfter)?.SendEvent("chest_anim");
        }

        /// <summary>
        /// A move from the head to the tail of one of the board's snakes slides, one from the foot
        /// to the top of one of its ladders climbs; any other move jumps.
        /// </summary>
        public static string AvatarEvent(SnakesAndLaddersBoardStateDTO board, SnakesDiceResultDTO move)
        {
            if (Takes(board?.Snakes, move))
                return SlideEvent;
            return Takes(board?.Ladders, move) ? "userAvatar_ladder" : "userAvatar_jump";
        }

        private static bool Takes(List<SnakeOrLadderStateDTO> snakesOrLadders, SnakesDiceResultDTO move) =>
            snakesOrLadders?.Any(s => s?.Start == move.PositionBefore && s?.End == move.PositionAfter) == true;

        private const string SlideEvent = "userAvatar_slide";

        private const int MaxDiceValue = 6;

        /// <summary>
        /// The die shows the first move's step count: faces dice_0 to dice_5 are 1 to 6.
        /// </summary>
        internal static string DiceFace(SnakesDiceResultDTO roll) =>
            "dice_" + Math.Max(0, Math.Min(MaxDiceValue - 1, (roll.PositionAfter ?? 0) - (roll.PositionBefore ?? 0) - 1));

        /// <summary>
        /// True once the avatar of the current round stands on its board's last step.
        /// </summary>
        internal static bool RoundFinished(SnakesAndLaddersStateDTO state)
        {
            var round = state?.CurrentRound ?? 0;
            var steps = state?.Boards?.ElementAtOrDefault(round)?.Steps;
            var position = state?.Rounds?.ElementAtOrDefault(round)?.CurrentPosition;
            return steps > 0 && position >= steps;
        }

        private async Task RollClicked()
        {
            if (_rolling || (_featureManager.State?.DiceAttempts ?? 0) <= 0)
                return;

            _rolling = true;
            View.BlockEvents = true;
            try
            {
                _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.MainPopup, SnakesAndLaddersPopupEventValue.Click);
                var round = Math.Max(0, Math.Min(SnakesAndLaddersConstants.RoundsCount - 1, _featureManager.State?.CurrentRound ?? 0));
                View.diceController_diceController_throw();
                var result = await _featureManager.Dice().ConfigureAwait(false);
                if (result == null)
                    return;

                var moves = result.Moves ?? new List<SnakesDiceResultDTO>();
                var first = moves.FirstOrDefault();
                if (first != null)
                    ContextMarshaller.Marshal(View.Game, () => View.Dice.SendEvent(DiceFace(first)));

                foreach (var move in moves)
                {
                    ContextMarshaller.Marshal(View.Game, () => PlayMove(round, move));
                    if (move.RewardAmount > 0)
                        await Operation.Context.StartChildOperation<SnakesAndLaddersPrizeOperation>(move, false).ConfigureAwait(false);
                }

                if (RoundFinished(_featureManager.State))
                    await CollectRound().ConfigureAwait(false);
            }
            finally
            {
                View.BlockEvents = false;
                _rolling = false;
                ShowState();
            }
        }

        private async Task CollectRound()
        {
            var reward = await _featureManager.CollectRoundReward().ConfigureAwait(false);
            if (reward == null)
                return;

            await Operation.Context.StartChildOperation<SnakesAndLaddersCompleteOperation>(reward, false).ConfigureAwait(false);
            if (reward.State?.Finished == true)
            {
                await _featureManager.StartNextCycle().ConfigureAwait(false);
                await Operation.Context.StartChildOperation<SnakesAndLaddersRestartOperation>().ConfigureAwait(false);
            }
        }
    }
}
