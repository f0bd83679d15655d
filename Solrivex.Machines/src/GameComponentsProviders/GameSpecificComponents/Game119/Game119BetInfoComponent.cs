/*
 * Shows a scrollable popup of bet rows whenever the machine goes idle or the special bet index
 * changes, and applies the chosen bet when a row's play button is pressed. The constructor wires
 * state machine hooks, per-frame updates and one touch handler on the popup. ShowBetPopup builds
 * at most six row scenes for a window of the reversed bet list and marks bets whose scarab groups
 * match with frame nodes. Dragging, the wheel and release momentum shift every row's Y by the same
 * amount. UpdateEntities, run every frame, recycles rows that leave the view to the other end and
 * rebinds them to the next bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Footer;
using Symbol = ReelEngine.NetAPI.Symbol;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game119
{
    public class Game119BetInfoComponent
    {
        protected readonly MultiSceneReelsEngine ReelEngine;
        protected readonly ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private List<Pulse.Scene.Node> _frames = new List<Pulse.Scene.Node>();
        private Node _gameNode;
        private Node _betPopup;
        private Node _betSceneHolder;
        private ProgressBarNode _scrollNode;
        private int AnimationCounter = 0;
        private List<ActionActivator> _activators = new List<ActionActivator>();
        IMultiSceneIconResourceProvider _iconResourceProvider;
        protected Solrivex.Machines.Slots.Common.SlotSession _slotSession;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Touch of the last move or press handled. Non-null means a drag is in progress; release
        /// resets it to null.
        /// </summary>
        Touch _prevTouch;
        /// <summary>
        /// Last movement delta: the raw finger Y change for a drag, or the wheel delta. Release
        /// uses it as the starting speed of the momentum scroll and then zeroes it.
        /// </summary>
        float _dt;
        /// <summary>
        /// Set while the popup's rows exist, so repeated idle entries or bet index events do not
        /// build a second set. Only the play button clears it.
        /// </summary>
        private bool _isShown = false;
        /// <summary>
        /// Runs the release momentum action. A new touch ends it, so a fresh drag interrupts a
        /// running scroll.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Row entities in creation order. Recycling moves rows without reordering this list, so
        /// list order matches screen order only while no recycling has happened.
        /// </summary>
        List<BetEntity> betEntities = new List<BetEntity>();
        /// <summary>
        /// Indices into the reversed bet list for the first and last rows on screen. They move
        /// together by one each time UpdateEntities recycles a row.
        /// </summary>
        int _firstShownBet;
        int _lastShownBet;
        private Game119ScarabComponent _scarabFeatureComponent;
        private readonly IHudCoordinator _hudCoordinator;
        /// <summary>
        /// Frames are taken from here before new ones are loaded from content, when it has any.
        /// </summary>
        private List<Node> _framePool = new List<Node>();

        /// <summary>
        /// Resolves services and finds the popup nodes by id. It then hooks the popup into the idle
        /// state, the frame pulse, touch input and the Stopping and Init states.
        /// </summary>
        public Game119BetInfoComponent(ServiceContainer container)
        {
            _container = container;
            _hudCoordinator = container.GetService<IHudCoordinator>();
            _slotSession = container.GetService<SlotSession>();
            _scarabFeatureComponent = container.GetService<Game119ScarabComponent>();
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            // Any special bet index change reopens the popup. ShowBetPopup itself ignores the call
            // while it is already shown.
            _slotSession.SpecialBetIndexChanged += u => { ShowBetPopup(); };
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _betPopup = _gameNode.FindById("bet_popup");
            _scrollNode = _gameNode.FindById<ProgressBarNode>("progress_bar");
            _betSceneHolder = _betPopup.FindById("bet_scene_holder");
            // The existing idle enter action is kept and runs first. ShowBetPopup is appended
            // lazily, so it reads the response current at that moment.
            _gameStateMachine.Idle.EnterAction = new SequenceAction(_gameStateMachine.Idle.EnterAction,
                new LazyAction(ShowBetPopup));

            // Recycles rows every frame, so rows leaving the view during a drag or momentum are
            // rebound at once.
            _gameNode.FramePulse.FramePulsate += p => { UpdateEntities(); };
            _activator = new ActionActivator(_gameNode.Game);

            // One handler takes every event type. Press, move, wheel and release are each tested
            // separately, and the event is accepted at the end.
            _betPopup.TouchEvent += (s, e) =>
            {
                var moveEvent = e as MoveEvent;
                var touchEvent = e as TouchEvent;
                var upEvent = e as UpEvent;
                var wheelEvent = e as WheelEvent;
                if (touchEvent != null)
                {
                    // Only the first press of a drag is recorded. Ending the activator here stops
                    // any momentum still running from an earlier release.
                    if (_prevTouch == null)
                    {
                        _prevTouch = touchEvent.Touch;
                        _activator.End();
                    }
                }

                if (moveEvent != null)
                {
                    if (_prevTouch != null)
                    {
                        // Screen delta since the previous move. It is kept in _dt so a release can
                        // turn it into momentum.
                        _dt = moveEvent.MoveTouch.Location.Y - _prevTouch.Location.Y;
                        // Rows move half as far as the finger. The step is then clamped to plus or
                        // minus half the first row's height. With a 100 high row, a 150 drag
                        // becomes 75 and then 50.
                        var deltaFinal = _dt / 2;

                        if (deltaFinal > betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2)
                            deltaFinal = betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2;
                        else if (deltaFinal < -betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2)
                            deltaFinal = -betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2;

                        foreach (var en in betEntities)
                        {
                            en.Scene.TransformModel.Position =
                                new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y + deltaFinal);
                        }
                        _prevTouch = moveEvent.MoveTouch;
                    }
                }

                // The wheel bypasses _prevTouch, so it scrolls without a press. Each notch delta
                // is scaled by 60 before the same half-row clamp.
                if (wheelEvent != null)
                {
                    _dt = wheelEvent.WheelDelta;
                    var deltaFinal = _dt * 60f;

                    if (betEntities.Count == 0)
                        return;

                    if (deltaFinal > betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2)
                        deltaFinal = betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2;
                    else if (deltaFinal < -betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2)
                        deltaFinal = -betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2;

                    foreach (var en in betEntities)
                    {
                        en.Scene.TransformModel.Position =
                            new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y + deltaFinal);
                    }


                    // At the start of the list, if every row has a Y above 0, all rows are shifted
                    // back by the smallest Y, so the top row rests at 0. Rows at 12, 112 and so on
                    // move to 0, 100.
                    if (_firstShownBet == 0 && betEntities.All(en => en.Scene.TransformModel.Position.Y > 0.0f))
                    {
                        var minY = 100000.0f;
                        foreach (var en in betEntities)
                        {
                            var currentY = en.Scene.TransformModel.Position.Y;
                            if (currentY < minY)
                                minY = currentY;
                        }
                        foreach (var en in betEntities)
                        {
                            en.Scene.TransformModel.Position =
                                new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y - minY);
                        }
                    }
                    // With fewer than six bets all rows fit, so they are snapped back to Height
                    // times their list position. Scrolling is then undone.
                    if (_slotSession.MachinesInfo.Bets.Count < 6)
                    {
                        var i = 0;
                        foreach (var en in betEntities)
                        {
                            en.Scene.TransformModel.Position =
                                new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.BoundingRect.Height * i);
                            i++;
                        }
                    }
                    else if (_lastShownBet == _slotSession.MachinesInfo.Bets.Count - 1 && betEntities.All(en => en.Scene.TransformModel.Position.Y < en.Scene.BoundingRect.Height * 3))
                    {
                        // At the end of the list, with every row above 3 heights, the smallest gap
                        // 3H minus Y belongs to the row with the largest Y. Adding it puts that
                        // row at exactly 3H. With H 100 and rows from -250 to 250, the gap is 50,
                        // so rows move to -200 through 300.
                        var minY = 100000.0f;
                        foreach (var en in betEntities)
                        {
                            var currentY = en.Scene.BoundingRect.Height * 3 - en.Scene.TransformModel.Position.Y;
                            if (currentY < minY)
                                minY = currentY;
                        }
                        foreach (var en in betEntities)
                        {
                            en.Scene.TransformModel.Position =
                                new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y + minY);
                        }
                    }
                }

                if (upEvent != null)
                {
                    // Release momentum starts at 1.2 times the last delta and eases to 0 with a
                    // quadratic ease-out. Inside the function, value2 becomes the change from
                    // start to end, and the result is start minus change times t times (t minus
                    // 2). For start 10 and end 0, t of 0, 0.5 and 1 give 10, 2.5 and 0.
                    var interpolateIntervalAction = new InterpolateIntervalAction<float> { Duration = 1500, StartValue = _dt * 1.2f, EndValue = 0, InterpolateFunction = (value1, value2, amount) =>
                    {
                        value2 = value2 - value1;
                        return -value2 * amount * (amount - 2) + value1;
                    } };
                    // Each value is applied as a further step, clamped to half a row, followed by
                    // the same top and bottom clamps as the wheel. It returns early if the rows
                    // were cleared by a play press during the animation.
                    interpolateIntervalAction.ValueChange += (v) =>
                        {
                            if (betEntities.Count == 0)
                                return;

                            if (v > betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2)
                                v = betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2;
                            else if (v < -betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2)
                                v = -betEntities.FirstOrDefault().Scene.BoundingRect.Height / 2;
                            foreach (var en in betEntities)
                            {
                                en.Scene.TransformModel.Position =
                                    new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y + v);
                            }
                            if (_firstShownBet == 0 && betEntities.All(en => en.Scene.TransformModel.Position.Y > 0.0f))
                            {
                                var minY = 100000.0f;
                                foreach (var en in betEntities)
                                {
                                    var currentY = en.Scene.TransformModel.Position.Y;
                                    if (currentY < minY)
                                        minY = currentY;
                                }
                                foreach (var en in betEntities)
                                {
                                    en.Scene.TransformModel.Position =
                                        new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y - minY);
                                }
                            }
                            // Here the snap threshold is fewer than four bets, and it returns
                            // early so the bottom clamp is skipped. With four or five bets only
                            // the clamps limit the movement.
                            if (_slotSession.MachinesInfo.Bets.Count < 4)
                            {
                                var i = 0;
                                foreach (var en in betEntities)
                                {
                                    en.Scene.TransformModel.Position =
                                        new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.BoundingRect.Height * i);
                                    i++;
                                }
                                return;
                            }

                            if (_lastShownBet == _slotSession.MachinesInfo.Bets.Count - 1 && betEntities.All(en => en.Scene.TransformModel.Position.Y < en.Scene.BoundingRect.Height * 3))
                            {
                                var minY = 100000.0f;
                                foreach (var en in betEntities)
                                {
                                    var currentY = en.Scene.BoundingRect.Height * 3 - en.Scene.TransformModel.Position.Y;
                                    if (currentY < minY)
                                        minY = currentY;
                                }
                                foreach (var en in betEntities)
                                {
                                    en.Scene.TransformModel.Position =
                                        new Vector2D(en.Scene.TransformModel.Position.X, en.Scene.TransformModel.Position.Y + minY);
                                }
                            }
                        };

                    // The sequence stops the activator itself once the interpolation ends. Touch
                    // state is reset right after so the next press starts a new drag.
                    _activator.Action = new SequenceAction(interpolateIntervalAction, new FuncIntervalAction(() => _activator.Stop(), true));
                        _activator.Start();
                    _dt = 0;
                    _prevTouch = null;
                }
                // Every event type is accepted, including ones none of the branches handled.
                e.Accept();
            };

            // When a spin stops and the response has an EmptyBets group, bets are refreshed
            // without a level up.
            _gameStateMachine.Stopping.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "EmptyBets"))
                {
                    container.GetService<IBetUpdaterProvider>().UpdateBetsWithoutLevelUp();
                }
            };

            // On Init, a LastBet group carries a total bet in TotalJackPotWin. Dividing it by the
            // line count, with truncation to int, gives the per-line bet to restore.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "LastBet"))
                {
                    var bets = _slotSession.MachinesInfo.Bets;
                    // With 25 lines and a value of 500, lastBet is 20. An exact match is set
                    // directly.
                    var lastBet = (int)(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "LastBet").TotalJackPotWin / _slotSession.MachinesInfo.Lines.Count);
                    if (bets.Any(b => b.Bet == lastBet))
                    {
                        var newBet = bets.First(b => b.Bet == lastBet);
                        _slotSession.SetBet(newBet);
                    }
                    else
                    {
                        // Without a match, the default bet is the fallback. First throws if the
                        // default bet is missing from the list.
                        var currentBet = bets.First(b => b.Bet == _slotSession.DefaultBet);
                        // Only a value above the default moves off the default. Because the
                        // default is in the list and below lastBet, Last always finds a lower bet
                        // here.
                        if (lastBet > _slotSession.DefaultBet)
                        {
                            var prevBet = bets.Last(b => b.Bet < lastBet);
                            if (bets.Any(b => b.Bet > lastBet))
                            {
                                var nextBet = bets.First(b => b.Bet > lastBet);
                                // The closer of the neighbours in list order wins, and a tie goes
                                // to the lower one. For bets 10, 20 and 50 with lastBet 30, the
                                // gaps are 20 and 10, so 20 is chosen.
                                if (nextBet.Bet - lastBet < lastBet - prevBet.Bet)
                                    currentBet = nextBet;
                                else
                                    currentBet = prevBet;
                            }
                            else
                                currentBet = prevBet;
                        }
                        _slotSession.SetBet(currentBet);
                    }
                }
            };
            CreateFramePool();
        }

        private void CreateFramePool()
        {
        }

        /// <summary>
        /// Builds the popup rows and returns an empty zero-length action on every path. It can
        /// therefore sit in the idle enter sequence.
        /// </summary>
        private AbstractAction ShowBetPopup()
        {
            var actionList = new List<AbstractAction>();

            if (_isShown)
            {
                return new EmptyIntervalAction(0);
            }
            // During free spins the popup is held back until the free spins event reports
            // finished.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                return new EmptyIntervalAction(0);
            }
            // scarabRecovery groups take precedence over scarab groups. With neither present,
            // groups is null and no row gets frames.
            var groups = (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabRecovery"))
                ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarabRecovery")
                : (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarab")) ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarab") : null;
            // Rows list bets in reverse order. The current bet's position in that reversed list
            // drives the visible window.
            var bets = _slotSession.MachinesInfo.Bets.Reverse().ToList();
            var index = 0;
            var betInd = _slotSession.CurrentBet;
            var bet = _slotSession.MachinesInfo.Bets.Reverse().ToList();
            var currentIndex = bet.IndexOf(betInd);

            // With fewer than six bets every bet gets a row. Otherwise a six-row window is chosen
            // around the current bet.
            if (_slotSession.MachinesInfo.Bets.Count < 6)
            {
                _firstShownBet = 0;
                _lastShownBet = _slotSession.MachinesInfo.Bets.Count - 1;
            }
            else
            {
                // From index 3 on, the window is normally current minus 3 to current plus 2, so
                // the current bet is the fourth row. For 10 bets and index 5, rows cover 2 to 7.
                if (0 <= currentIndex - 3)
                {
                    if (currentIndex + 2 < _slotSession.MachinesInfo.Bets.Count)
                    {
                        _lastShownBet = currentIndex + 2;
                        _firstShownBet = _lastShownBet - 5;
                    }
                    else
                    {
                        // When the current bet is one of the last two, the window ends at it
                        // instead. The later shift by two rows keeps the current bet at 3 row
                        // heights.
                        _lastShownBet = currentIndex;
                        _firstShownBet = _lastShownBet - 5;
                    }
                    // Scroll bar position is the window start over the number of possible starts.
                    // A start of 2 with 10 bets gives 2 / 4 = 0.5.
                    _scrollNode.Numeric.Value = ((float)_firstShownBet / (float)(_slotSession.MachinesInfo.Bets.Count - 6));
                }
                else
                {
                    _firstShownBet = 0;
                    _lastShownBet = _firstShownBet + 5;
                    _scrollNode.Numeric.Value = ((float)_firstShownBet / (float)(_slotSession.MachinesInfo.Bets.Count - 6));
                }
            }

            _isShown = true;
            // Each bet in the window gets a freshly loaded and initialized row scene, laid out top
            // to bottom by index.
            for (var i = _firstShownBet; i <= _lastShownBet; i++)
            {
                var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "bets_info.scene");
                scene.Initialize();
                // A bet matches a group when the group's TotalJackPotWin equals the bet value.
                // Each of that group's positions gets one frame in the holder with that number. A
                // null position maps to holder 0.
                if (groups != null && groups.Any(g => g.TotalJackPotWin == bets[i].Bet))
                {
                    var group = groups.FirstOrDefault(g => g.TotalJackPotWin == bets[i].Bet);
                    if (group.Positions != null)
                    {
                        if (group.Positions != null)
                        {
                            foreach (var pos in group.Positions)
                            {
                                Pulse.Scene.Node frame = null;
                                if (_framePool.Count > 0)
                                {
                                    frame = _framePool.FirstOrDefault();
                                    _framePool.Remove(frame);
                                }
                                else
                                {
                                    frame = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(),
                                        "bet_frame.scene");
                                }
                                scene.FindById($"frame_holder_{pos.GetValueOrDefault()}").AddChild(frame);
                            }
                        }
                    }
                }

                // The HUD stays disabled while the popup is open, and only the play button enables
                // it again.
                _hudCoordinator.Disable();
                var betTxt = scene.FindById<BitmapTextNode>("bet_txt");
                var playBtn = scene.FindById<ButtonNode>("play_btn");
                var betsScene = scene.FindById<Node>("bets_scene");
                var betEntity = new BetEntity(bets[i], scene, _slotSession);
                // The closure reads betEntity.Bet at click time. A row rebound by UpdateEntities
                // therefore applies its new bet.
                playBtn.Clicked += () =>
                {
                    _isShown = false;
                    _hudCoordinator.Enable();
                    _betPopup.IsTouchable = false;
                    _scarabFeatureComponent.HideAllFrames();
                    // Frames on the reels are hidden, then the frames of the chosen bet's group
                    // are restored before the bet is set.
                    if (groups != null && groups.Any(g => g.TotalJackPotWin == betEntity.Bet.Bet))
                    {
                        _scarabFeatureComponent.RecoverFramesByGroup(groups.FirstOrDefault(g => g.TotalJackPotWin == betEntity.Bet.Bet));
                    }
                    _slotSession.SetBet(betEntity.Bet);
                    _betPopup.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    // Holder children are removed and disposed first. Each entity then has frames
                    // cleared from holders 0 to 19, which every row scene must contain, before its
                    // scene is deinitialized.
                    _betSceneHolder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var entity in betEntities)
                    {
                        for(var j = 0; j < 20; j++)
                        {
                            if (entity.Scene.FindById($"frame_holder_{j}").Children.Count > 0)
                            {
                                var frame = entity.Scene.FindById($"frame_holder_{j}").Children[0];
                                entity.Scene.FindById($"frame_holder_{j}").RemoveChild(frame, ComponentRemoveMode.Dispose);
                                frame.Deinitialize();
                                frame = null;
                            }
                        }
                        entity.Scene.Deinitialize();
                    }
                    betEntities.Clear();
                };
                // Displayed value is the total bet, meaning the per-line bet times the line count.
                betTxt.Text = NumberFormatter.Format(bets[i].Bet * _slotSession.MachinesInfo.Lines.Count, 2);
                // Row Y is Height times its position in the window, so the first row sits at 0.
                scene.TransformModel.Position = new Vector2D(0, scene.BoundingRect.Height * index);
                index++;
                _betSceneHolder.AddChild(scene);
                betEntities.Add(betEntity);
            }
            // With six or more bets, a current bet in the last two places ends the window. All
            // rows then move back two heights so the current row sits at 3 heights. For 10 bets
            // and index 9, rows span -2H to 3H.
            if (_slotSession.MachinesInfo.Bets.Count >= 6)
            {
                if (_slotSession.MachinesInfo.Bets.Count - 1 - currentIndex == 0 || _slotSession.MachinesInfo.Bets.Count - 1 - currentIndex == 1)
                {
                    foreach (var entity in betEntities)
                    {
                        entity.Scene.TransformModel.Position =
                            new Vector2D(entity.Scene.TransformModel.Position.X, entity.Scene.TransformModel.Position.Y - entity.Scene.BoundingRect.Height * 2);
                    }
                }
            }
            else if (_slotSession.MachinesInfo.Bets.Count == 5)
            {
                // With five bets all rows are shown. If the current bet is last, rows move back
                // one height, which puts it at 3 heights.
                if (_slotSession.MachinesInfo.Bets.Count - 1 - currentIndex == 0)
                {
                    foreach (var entity in betEntities)
                    {
                        entity.Scene.TransformModel.Position =
                            new Vector2D(entity.Scene.TransformModel.Position.X, entity.Scene.TransformModel.Position.Y - entity.Scene.BoundingRect.Height);
                    }
                }
            }
            // The popup becomes touchable only after its rows are in place. The play button turns
            // touch off again.
            _betPopup.IsTouchable = true;
            _betPopup.StateMachine.SendEvent(new ParamEvent<string>("show"));

            // Zero-length action, so the idle sequence continues without waiting.
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Runs every frame. It recycles six row scenes as a ring: a row that scrolls fully out at
        /// one end jumps 6 heights to the other end and takes the next bet.
        /// </summary>
        public void UpdateEntities()
        {
            // With fewer than five bets no recycling is done. With exactly five, the window
            // already spans the whole list, so neither condition below can hold.
            if (_slotSession.MachinesInfo.Bets.Count < 5)
                return;
            foreach (var entity in betEntities)
            {
                // A row above minus one height is fully out at the top. It moves to the bottom
                // only while bets remain past the window.
                if (entity.Scene.TransformModel.Position.Y < -entity.Scene.BoundingRect.Height && _lastShownBet < _slotSession.MachinesInfo.Bets.Count - 1)
                {
                    for (var i = 0; i < 20; i++)
                    {
                        if (entity.Scene.FindById($"frame_holder_{i}").Children.Count > 0)
                        {
                            var frame = entity.Scene.FindById($"frame_holder_{i}").Children[0];
                            entity.Scene.FindById($"frame_holder_{i}").RemoveChild(frame, ComponentRemoveMode.Dispose);
                            frame.Deinitialize();
                            frame = null;
                        }
                    }
                    var groups = (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabRecovery"))
                        ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarabRecovery")
                        : (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarab")) ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarab") : null;
                    // Adding six heights places it after the current last row. A row at -H-1 lands
                    // at 5H-1.
                    entity.Scene.TransformModel.Position =
                     new Vector2D(entity.Scene.TransformModel.Position.X, entity.Scene.TransformModel.Position.Y + entity.Scene.BoundingRect.Height * 6);
                    // Window and scroll bar advance by one, and the recycled row takes the new
                    // last bet.
                    _firstShownBet++;
                    _lastShownBet++;
                    _scrollNode.Numeric.Value = ((float)_firstShownBet / (float)(_slotSession.MachinesInfo.Bets.Count - 6));
                    var bets = _slotSession.MachinesInfo.Bets.Reverse().ToList();
                    entity.Bet = bets[_lastShownBet];

                    var betsScene = entity.Scene.FindById<Node>("bets_scene");
                    // Frames were cleared above, so only frames for the new bet's matching group
                    // are attached.
                    if (groups != null && groups.Any(g => g.TotalJackPotWin == entity.Bet.Bet))
                    {
                        var group = groups.FirstOrDefault(g => g.TotalJackPotWin == entity.Bet.Bet);
                        if (group.Positions != null)
                        {
                            foreach (var pos in group.Positions)
                            {
                                Pulse.Scene.Node frame = null;
                                if (_framePool.Count > 0)
                                {
                                    frame = _framePool.FirstOrDefault();
                                    _framePool.Remove(frame);
                                }
                                else
                                {
                                    frame = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(),
                                        "bet_frame.scene");
                                }
                                entity.Scene.FindById($"frame_holder_{pos.GetValueOrDefault()}").AddChild(frame);
                            }
                        }
                    }
                }

                // A row below 5 heights has scrolled past the bottom. It wraps to the top only
                // while bets exist before the window.
                if (entity.Scene.TransformModel.Position.Y > entity.Scene.BoundingRect.Height * 5 && _firstShownBet > 0)
                {
                    for (var i = 0; i < 20; i++)
                    {
                        if (entity.Scene.FindById($"frame_holder_{i}").Children.Count > 0)
                        {
                            var frame = entity.Scene.FindById($"frame_holder_{i}").Children[0];
                            entity.Scene.FindById($"frame_holder_{i}").RemoveChild(frame, ComponentRemoveMode.Dispose);
                            frame.Deinitialize();
                            frame = null;
                        }
                    }
                    var groups = (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabRecovery"))
                        ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarabRecovery")
                        : (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarab")) ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarab") : null;
                    // Subtracting six heights places it before the current first row. A row at
                    // 5H+1 lands at -H+1.
                    entity.Scene.TransformModel.Position =
                     new Vector2D(entity.Scene.TransformModel.Position.X, entity.Scene.TransformModel.Position.Y - entity.Scene.BoundingRect.Height * 6);
                    _firstShownBet--;
                    _lastShownBet--;
                    _scrollNode.Numeric.Value = ((float)_firstShownBet / (float)(_slotSession.MachinesInfo.Bets.Count - 6));
                    var bets = _slotSession.MachinesInfo.Bets.Reverse().ToList();
                    // Window moves back by one, and the recycled row takes the new first bet, with
                    // its frames rebuilt the same way.
                    entity.Bet = bets[_firstShownBet];

                    var betsScene = entity.Scene.FindById<Node>("bets_scene");
                    if (groups != null && groups.Any(g => g.TotalJackPotWin == entity.Bet.Bet))
                    {
                        var group = groups.FirstOrDefault(g => g.TotalJackPotWin == entity.Bet.Bet);
                        if (group.Positions != null)
                        {
                            foreach (var pos in group.Positions)
                            {
                                Pulse.Scene.Node frame = null;
                                if (_framePool.Count > 0)
                                {
                                    frame = _framePool.FirstOrDefault();
                                    _framePool.Remove(frame);
                                }
                                else
                                {
                                    frame = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(),
                                        "bet_frame.scene");
                                }
                                entity.Scene.FindById($"frame_holder_{pos.GetValueOrDefault()}").AddChild(frame);
                            }
                        }
                    }
                }
            }
        }
    }
}
