/*
 * Plays the wild-prize collect animation on the short-win-lines state. It flies a feature scene
 * from each wild-prize symbol on the reels to the footer's total-win holder and adds that prize to
 * the displayed total. The constructor loads the scene once, puts it on top of the reel container,
 * and appends the animation to the state's existing enter action. For each spin the animation is
 * rebuilt from the current response and does nothing when there are no "wildPrize" symbols.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game124WildPrizeCollectProvider : ResponseDependentGameComponentProvider
    {
        private Node _gameNode;
        private ServiceContainer _container;
        private Node _icon_holder_0_0;
        private Node _root;
        private ReelsEngine _reelEngine;
        private GameResourcesProvider _gameResourceProvider;
        private ISlotContentManagerProvider _slotContentManagerProvider;

        private Node _scene;
        private ITotalWinController _totalWinController;
        private IFadeReelsProvider _fadeReelsProvider;

        /// <summary>
        /// Resolved lazily from the container on first use and then cached.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game124WildPrizeCollectProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _reelEngine = (ReelsEngine)(object)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

            // The existing enter action runs first. CollectAnimation is passed uncalled, so the
            // sequence is built from the response current when the state is entered.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(CollectAnimation));

            _scene = container.GetService<ISlotContentManagerProvider>().GetSlotContentManager().Load<Node>("feature_wild_prize_mobile.scene");
            // The maximum draw order keeps the flying scene above the other children of the first
            // slot child node.
            _scene.DrawOrder = int.MaxValue;
            _scene.RemoveMask();
            _gameResourceProvider.SlotNode.Children[0].AddChild(_scene);
        }

        private AbstractAction CollectAnimation()
        {
            var spSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "wildPrize")?.ToList();

            if (spSymbols == null || !spSymbols.Any())
            {
                // A zero-length action lets the enclosing sequence continue at once when there is
                // nothing to collect.
                return new EmptyIntervalAction(0);
            }

            var gameResourcesProvider = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var footer = gameResourcesProvider.Footer;
            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");

            var animNode = footer.FindById("glowAnimation");
            var winHolder = footer.FindById("TotalWinHolder");

            var actionList = new List<AbstractAction>();

            actionList.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(false); }));
            actionList.Add(new EmptyIntervalAction(100));

            // The count starts at the free-spin total minus all prizes and climbs back as each
            // prize lands. Example: a total of 1000 with prizes 150 and 50 shows 850 first, then
            // 1000. The counter is shared by every closure below, which works because the inner
            // sequences run one after another.
            var win = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() -
                    spSymbols.Sum(arg => arg.TotalJackPotWin).GetValueOrDefault();

            foreach (var symbol in spSymbols)
            {
                var actionListInner = new List<AbstractAction>();
                actionListInner.Add(new FuncIntervalAction(() =>
                {
                    upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                // Only the first position of a symbol group is used; an empty or null entry falls
                // back to position 0.
                var position = symbol.Positions.FirstOrDefault().GetValueOrDefault();
                var posWin = symbol.TotalJackPotWin.GetValueOrDefault();

                var line = _reelEngine.GetLineByPosition(position);
                var reel = _reelEngine.GetReelByPosition(position);
                var offsetConfig = _reelEngine.InternalConfig.ReelsOffset[reel];

                // The symbol's offset in the reel grid, from symbol size times reel and row plus
                // that reel's offset. Example: size (200,180), reel 2, row 1, offset (10,0) gives
                // (410,180).
                var reelPosition = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + offsetConfig.X, _reelEngine.ReelConfig.SymbolSize.Y * line + offsetConfig.Y);
                // The holder position is made relative to the reel container and shifted by half
                // an icon, so the scene lands centred on the holder.
                var finalPos = winHolder.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() - new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2, _icon_holder_0_0.BoundingRect.Height / 2);
                
                var intAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = reelPosition + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                    EndValue = new Vector2D(finalPos.X / _root.Children[0].TransformModel.Scale.X, finalPos.Y / _root.Children[0].TransformModel.Scale.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                intAction.ValueChange += (Vector2D pos) =>
                {
                    _scene.TransformModel.Position = pos;
                };

                // The ParallelIntervalAction holds only this one interpolation, so the flight
                // takes its 500 duration before the win is added.
                actionListInner.Add(new ParallelIntervalAction(intAction));

                actionListInner.Add(new FuncIntervalAction(() =>
                {
                    win += posWin;
                    var textWin = win;
                    TotalWinController.AddTotalWin(textWin, posWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                actionListInner.Add(new FuncIntervalAction(() =>
                {
                    // Restores the layer order raised at the start of this symbol's flight and
                    // resets the scene's state and scale for the next symbol.
                    upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _scene.TransformModel.Scale = new Vector2D(1, 1);
                }));

                actionListInner.Add(new EmptyIntervalAction(600));
                actionList.Add(new SequenceAction(actionListInner));
            }

            return new SequenceAction(actionList);
        }
    }
}
