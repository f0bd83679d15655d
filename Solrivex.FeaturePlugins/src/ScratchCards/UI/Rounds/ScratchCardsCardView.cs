using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rounds
{
    /// <summary>
    /// One cell of an opened card: its scratch cover (scratchProgress, 0 covered to 1 scratched
    /// off), the holder of its symbol and the symbol's icon.
    /// </summary>
    public class ScratchCardsCellModel
    {
        public Node Cell { get; set; }
        public ProgressBarNode ScratchProgress { get; set; }
        public Node Holder { get; set; }
        public Node Icon { get; set; }
        public bool IsScratched => ScratchProgress.Numeric.Value >= ScratchCardsCardView.ScratchedPart;
    }

    /// <summary>
    /// An opened scratch card (scenes card_0 to card_3 of the feature items): nine cells whose
    /// covers the player scratches off by touching and dragging over the card area. Every scene
    /// of the four cards has the same cells, so one view serves them all.
    /// </summary>
    public class ScratchCardsCardView : Node
    {
        /// <summary>
        /// The share of a cell's cover one touch or drag step over it takes off, and the share at
        /// which the rest comes off by itself.
        /// </summary>
        public const float ScratchStep = 0.1f;
        public const float ScratchedPart = 0.6f;

        private readonly TaskCompletionSource<bool> _scratched = new TaskCompletionSource<bool>();
        private ActionActivator _tutorialActivator;

        public Node CardArea { get; }

        public List<ScratchCardsCellModel> CellModels { get; } = new List<ScratchCardsCellModel>();

        /// <summary>
        /// Completes once every cell is scratched off (or revealed at once).
        /// </summary>
        public Task Scratched => _scratched.Task;

        public ScratchCardsCardView(Node root, int cardIndex) : base(root.Game, root.ContentManager)
        {
            BoundingRect = root.BoundingRect;
            AddChild(root);

            for (var i = 0; i < ScratchCardsConstants.RoundCellsCount; i++)
            {
                var cell = root.BfSearch<Node>($"cell_{i}")
                           ?? throw new ViewVerificationException($"Can not find field cell_{i}");
                CellModels.Add(new ScratchCardsCellModel
                {
                    Cell = cell,
                    ScratchProgress = cell.BfSearch<ProgressBarNode>("scratchProgress")
                                      ?? throw new ViewVerificationException($"Can not find field cell_{i}scratchProgress"),
                    Holder = cell.BfSearch<Node>("cellHolder")
                             ?? throw new ViewVerificationException($"Can not find field cell_{i}cellHolder")
                });
            }

            CardArea = root.BfSearch<Node>("cardArea") ?? throw new ViewVerificationException("Can not find field cardArea");
            CardArea.TouchEvent += OnCardAreaTouch;
        }

        /// <summary>
        /// Puts the symbols the server opened into the cells, hidden until the card is shown.
        /// </summary>
        public void SetSymbols(IList<string> symbols, Func<string, Node> createIcon)
        {
            for (var i = 0; i < CellModels.Count && i < symbols.Count; i++)
            {
                var model = CellModels[i];
                model.Icon = createIcon(symbols[i]) ?? new Node(Game, ContentManager);
                model.Icon.Hidden = true;
                model.Icon.Initialize();
                model.Holder.AddChild(model.Icon);
            }
        }

        private void OnCardAreaTouch(Node sender, AbstractTouchEvent e)
        {
            var point = (e as MoveEvent)?.MoveTouch.Location ?? e.Touch.Location;
            if (e is MoveEvent || e is TouchEvent)
                ScratchAt(point);
        }

        /// <summary>
        /// Takes a step of the cover off the cell under the point; a cell scratched far enough
        /// comes off whole.
        /// </summary>
        public void ScratchAt(Point point)
        {
            var model = CellModels.FirstOrDefault(m => !m.IsScratched && m.Cell.IsInPoint(point, m.Cell.BoundingRect));
            if (model == null)
                return;
            var value = model.ScratchProgress.Numeric.Value + ScratchStep;
            model.ScratchProgress.Numeric.Value = value >= ScratchedPart ? 1 : value;
            if (model.IsScratched)
                model.Cell.SendEvent("cell_anim");
            if (CellModels.All(m => m.IsScratched))
                _scratched.TrySetResult(true);
        }

        /// <summary>
        /// Takes every cover off at once.
        /// </summary>
        public void RevealAll()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                foreach (var model in CellModels)
                    model.ScratchProgress.Numeric.Value = 1;
            });
            _scratched.TrySetResult(true);
        }

        /// <summary>
        /// The tutorial's hand scratching the first cell: its cover goes from one share to another
        /// over the given time.
        /// </summary>
        public Task ScratchTutorialCell(float from, float to, int durationMs)
        {
            var completion = new TaskCompletionSource<bool>();
            var progress = CellModels[0].ScratchProgress;
            var action = new InterpolateIntervalAction<float>
            {
                Duration = durationMs,
                StartValue = from,
                EndValue = to,
                InterpolateFunction = MathHelper.LinearInterpolation
            };
            action.ValueChange += val => progress.Numeric.Value = val;
            ContextMarshaller.Marshal(Game, () =>
            {
                _tutorialActivator?.Stop();
                _tutorialActivator = new ActionActivator(Game)
                {
                    Action = new SequenceAction(action, new FuncIntervalAction(() => completion.TrySetResult(true), true))
                };
                _tutorialActivator.Start();
            });
            return completion.Task;
        }

        protected override void Dispose(bool disposing)
        {
            CardArea.TouchEvent -= OnCardAreaTouch;
            _tutorialActivator?.Stop();
            base.Dispose(disposing);
        }
    }
}
