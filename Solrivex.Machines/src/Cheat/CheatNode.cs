/*
 * Touch node over one reel that turns a swipe into a cheat action on the registered
 * ISlotCheatComponent. Landscape layouts react to left and right swipes and portrait layouts to up
 * and down swipes. The reel index chooses the action: bonus, free spins, stored reels, the cheat
 * panel or scatter, each followed by a spin where one applies. Users without the cheat flag get a
 * plain spin from any reel. Swipes are ignored while the node is inactive, which is the case
 * during a bonus game or after DeactivateCheat.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;

using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Cheat
{
    public class CheatNode : Node
    {
        private readonly ServiceContainer _container;
        private readonly int _reelIndex;
        /// <summary>
        /// Starts as true. Bonus events and the Activate/Deactivate methods toggle it.
        /// </summary>
        private bool _isActive;
        private bool _isCheatUser;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Orientation is read once at construction; it decides which swipe axis counts.
        /// </summary>
        private bool _isVertical;
        private readonly SlotSession _slotSession;

        public CheatNode(ServiceContainer container, Pulse.Game game, int reelIndex) : base(game)
        {
            _container = container;
            _reelIndex = reelIndex;
            _isActive = true;
            _slotSession = container.GetService<SlotSession>();
            var bonusGameProvider = container.GetService<BonusGameProvider>();
            // A bonus game being created turns swipes off until that bonus finishes.
            bonusGameProvider.BonusFinished += bonusFinishedArgs => { _isActive = true; };
            bonusGameProvider.BonusGameCreated += bonusFinishedArgs => { _isActive = false; };
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _isCheatUser = _userInfoHolder.User.CheatUser.Value;
            var ofc = container.GetService<IOrientationConfiguration>();
            _isVertical = ofc.IsPortrait;
        }

        public virtual void DeactivateCheat()
        {
            _isActive = false;
        }

        public virtual void ActivateCheat()
        {
            _isActive = true;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The touch area covers the node's bounding rect as it is when initialization runs.
            TouchableArea = new Rectangle(0, 0, BoundingRect.Width, BoundingRect.Height);
            IsTouchable = true;
            TouchEvent += DoSwipeTouch;
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Removes the handler added in OnInitialize, so a later re-initialization does not
            // double it.
            TouchEvent -= DoSwipeTouch;
        }

        public virtual void DoSwipeTouch(Node obj, AbstractTouchEvent e)
        {
            // Events that are not swipes give null and fall through without any action.
            var te = e as SwipeEvent;
            if (!_isVertical)
            {
                if (te != null && (te.Direction == SwipeDirection.Right || te.Direction == SwipeDirection.Left) && _isActive)
                {
                    // The component is resolved on each swipe rather than cached.
                    var cheatSetter = _container.GetService<ISlotCheatComponent>();

                    if (_isCheatUser)
                    {
                        // Index 0 sets Bonus and spins, and index 4 sets Scatter and spins.
                        // Indexes outside 0 to 4 match no case and do nothing.
                        switch (_reelIndex)
                        {
                            case 0:
                                cheatSetter.SetCheatType(SpinCheat.Bonus);
                                cheatSetter.DoSpin();
                                break;
                            case 1:
                                // For example, a swipe on reel 1 in game "125" spins with the
                                // stored grid, while in other games it spins with FreeSpins.
                                if (_slotSession.GameId == "125" || _slotSession.GameId == "139")
                                {
                                    cheatSetter.ApplyCheat();
                                    cheatSetter.DoSpin();
                                }
                                else
                                {
                                    cheatSetter.SetCheatType(SpinCheat.FreeSpins);
                                    cheatSetter.DoSpin();
                                }

                                break;
                            case 2:
                                // In games "125" and "139", reel 2 opens the panel; in other games
                                // it spins with the stored grid.
                                if (_slotSession.GameId == "125" || _slotSession.GameId == "139")
                                    cheatSetter.ShowCheatPanel();
                                else
                                {
                                    cheatSetter.ApplyCheat();
                                    cheatSetter.DoSpin();
                                }

                                break;
                            case 3:
                                if (_isCheatUser)
                                {
                                    cheatSetter.ShowCheatPanel();
                                }
                                else
                                {
                                    cheatSetter.DoSpin();
                                }

                                break;
                            case 4:
                                cheatSetter.SetCheatType(SpinCheat.Scatter);
                                cheatSetter.DoSpin();
                                break;
                        }
                    }
                    else
                    {
                        // Users without the cheat flag get a normal spin from any reel's swipe.
                        cheatSetter.DoSpin();
                    }
                }
            }
            else
            {
                if (te != null && (te.Direction == SwipeDirection.Up || te.Direction == SwipeDirection.Down) && _isActive)
                {
                    var cheatSetter = _container.GetService<ISlotCheatComponent>();

                    if (_isCheatUser)
                    {
                        // Portrait uses the same mapping without the game-id cases, so reel 1
                        // always sets FreeSpins and reel 2 always spins with the stored grid.
                        switch (_reelIndex)
                        {
                            case 0:
                                cheatSetter.SetCheatType(SpinCheat.Bonus);
                                cheatSetter.DoSpin();
                                break;
                            case 1:
                                cheatSetter.SetCheatType(SpinCheat.FreeSpins);
                                cheatSetter.DoSpin();
                                break;
                            case 2:
                                cheatSetter.ApplyCheat();
                                cheatSetter.DoSpin();
                                break;
                            case 3:
                                if (_isCheatUser)
                                {
                                    cheatSetter.ShowCheatPanel();
                                }
                                else
                                {
                                    cheatSetter.DoSpin();
                                }

                                break;
                            case 4:
                                cheatSetter.SetCheatType(SpinCheat.Scatter);
                                cheatSetter.DoSpin();
                                break;
                        }
                    }
                    else
                    {
                        // Users without the cheat flag get a normal spin from any reel's swipe.
                        cheatSetter.DoSpin();
                    }
                }
            }
        }
    }
}
