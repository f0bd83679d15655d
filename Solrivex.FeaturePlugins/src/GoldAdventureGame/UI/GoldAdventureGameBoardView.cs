/*
 * Drives the board scene by sending named states to scene nodes, with state names built from ids
 * and prize data. It covers map tile prizes and colours, the current win, the round indicator,
 * wild icons on reel nodes, the avatar, the spin wheel and the spin button. Prize types arrive as
 * description strings and are turned into enum values, whose labels become state names. SpinWheel
 * must run before StopWheel, because SpinWheel creates the action that StopWheel slows down.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Solrivex.Network.Api.BoardGame.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.MegaBonus.UI.Actions;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameBoardView : BoardGameBoardGameViewBase
    {
        /// <summary>
        /// The 4 modules bound the reel_0..reel_3 loop in SetWilds. The 5 is used to split a flat
        /// wild position into two indices, and the 3 bounds the icon rows marked for each wild
        /// reel.
        /// </summary>
        private const int SlotModulesCount = 4;
        private const int SlotReelsCount = 5;
        private const int SlotLinesCount = 3;

        /// <summary>
        /// Angle of one wheel sector; 360 / 72 gives 5 sectors, and StopWheel turns a 1-based win
        /// position into a stop angle from it.
        /// </summary>
        private const float SectorAngle = 72f;
        /// <summary>
        /// Handed to WheelSpinAction as its accelerating time; the maximum speed and the full-spin
        /// count below are also passed straight to that action.
        /// </summary>
        private const int AcceleratingTime = 750;
        private const double MaxWheelSpeed = 0.48;
        private const int FullSpinsBeforeStop = 2;
        /// <summary>
        /// Replaced on every SpinWheel call, along with _action, so only the latest spin is
        /// tracked.
        /// </summary>
        private ActionActivator _wheelActivator;

        /// <summary>
        /// Taken from the avatar holder's bounding rectangle, not from the avatar node placed
        /// inside it.
        /// </summary>
        public Size AvatarSize => _avatar.BoundingRect.Size;

        /// <summary>
        /// Kept in step with the button state by EnableSpinButton and DisableSpinButton only.
        /// </summary>
        public bool SpinEnabled { get; private set; }

        private WheelSpinAction _action;

        public GoldAdventureGameBoardView(Node root)
            : base(root)
        {
            // The view starts inactive.
            this.Active = false;
        }

        /// <summary>
        /// Looks up the tile's prize node and sets its state from the prize type and count, with a
        /// null count read as 0. Free-spin and wild prizes also get the count written into their
        /// text node. The tile's colour node is then set from the same type string.
        /// </summary>
        public void SetMapStepPrize(int stepId, BoardGamePrizeDTO stepPrize)
        {
            var stepNode = GetMapStepPrizeNode(stepId);
            var values = EnumEx.GetValueFromDescription<GoldAdventureMapPrizeStates>(stepPrize.Type);
            var state = GetMapStepState(values, stepPrize.Count ?? 0);
            stepNode?.StateMachine.SendEvent(new ParamEvent<string>(state));

            if (values == GoldAdventureMapPrizeStates.FreeSpins)
            {
                var fsTextNode = stepNode?.FindById<BitmapTextNode>("fsTxt");
                if (fsTextNode != null)
                {
                    fsTextNode.Text = NumberFormatter.Format(stepPrize.Count ?? 0);
                }
            }

            if (values == GoldAdventureMapPrizeStates.Wild)
            {
                var wildTextNode = stepNode?.FindById<BitmapTextNode>("wildTxt");
                if (wildTextNode != null)
                {
                    wildTextNode.Text = NumberFormatter.Format(stepPrize.Count ?? 0);
                }
            }

            var stepPrizeColorNode = GetMapStepColorNode(stepId);

            var color = GetMapStepColor(stepPrize.Type);
            // Tile 24 uses the finish variant, so a colour label "x" gives "tile_finish_x" there
            // and "tile_x" on any other tile.
            var stepColorState = stepId == 24 ? "tile_finish_" + color : "tile_" + color;
            
            if (stepId == 24)
            {
                // The finish tile gets its overlay state before its colour state is sent.
                stepPrizeColorNode.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
            }
            stepPrizeColorNode?.StateMachine.SendEvent(new ParamEvent<string>(stepColorState));
        }

        /// <summary>
        /// Puts the tile's prize node into the "empty" state; the tile's colour node is left
        /// unchanged.
        /// </summary>
        public void HideMapPrize(int stepId)
        {
            var stepNode = GetMapStepPrizeNode(stepId);
            stepNode?.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }

        /// <summary>
        /// Shows the current win: for a coin, free-spin or wild win it writes WinValue (null read
        /// as 0) into the matching text node, using the short coin format for coins. It then sets
        /// RoadWinMc to the state from GetMapStepState.
        /// </summary>
        public void SetWinPrize(BoardGameSpinResultDTO spinResult)
        {
            var winType = EnumEx.GetValueFromDescription<GoldAdventureMapPrizeStates>(spinResult.WinType);
            if (winType == GoldAdventureMapPrizeStates.Coins)
            {
                var coinsTextNode = RoadWinController?.FindById<BitmapTextNode>("coinsTxt");
                if (coinsTextNode != null)
                {
                    coinsTextNode.Text = NumberFormatter.FormatCoinsShort(spinResult.WinValue ?? 0, false);
                }
            }
            if (winType == GoldAdventureMapPrizeStates.FreeSpins)
            {
                var fsTextNode = RoadWinController?.FindById<BitmapTextNode>("fsTxt");
                if (fsTextNode != null)
                {
                    fsTextNode.Text = NumberFormatter.Format(spinResult.WinValue ?? 0);
                }
            }
            if (winType == GoldAdventureMapPrizeStates.Wild)
            {
                var wildTextNode = RoadWinController?.FindById<BitmapTextNode>("wildTxt");
                if (wildTextNode != null)
                {
                    wildTextNode.Text = NumberFormatter.Format(spinResult.WinValue ?? 0);
                }
            }
            var state = GetMapStepState(winType, spinResult.WinValue ?? 0);
            RoadWinMc.StateMachine.SendEvent(new ParamEvent<string>(state));
        }

        /// <summary>
        /// For example, round 2 with 3 reels sends "round_2" to the indicator and "3_reel" to the
        /// temple node.
        /// </summary>
        public void SetRound(int mapRoundNumber, int reelsCount)
        {
            RoundIndicator.StateMachine.SendEvent(new ParamEvent<string>($"round_{mapRoundNumber}"));
            TempleController.StateMachine.SendEvent(new ParamEvent<string>($"{reelsCount}_reel"));
        }

        public void SetWilds(List<int> wildReels, Dictionary<int, List<int>> wildMultipliers)
        {
            for (var reel = 0; reel < SlotModulesCount; reel++)
            {
                var reelNode = FindById($"reel_{reel}");
                if (reelNode != null)
                {
                    if (wildReels != null)
                    {
                        foreach (var reelWithWilds in wildReels)
                        {
                            for (var line = 0; line < SlotLinesCount; line++)
                            {
                                var iconNode = reelNode.FindById($"icon_{line}_{reelWithWilds}");
                                iconNode?.StateMachine.SendEvent(new ParamEvent<string>($"icon_wild"));
                            }
                        }
                    }

                    if (wildMultipliers != null)
                    {
                        foreach (var multiplier in wildMultipliers)
                        {
                            foreach (var position in multiplier.Value)
                            {
                                var lineNumber = position % SlotReelsCount;
                                var reelNumber = position / SlotReelsCount;
                                var iconNode = reelNode.FindById($"icon_{reelNumber}_{lineNumber}");
                                var input = multiplier.Key > 1 ? $"_{multiplier.Key}" : "";
                                iconNode?.StateMachine.SendEvent(new ParamEvent<string>($"icon_wild{input}"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the game's context. An avatar that is null or already has a parent is ignored;
        /// otherwise it replaces whatever the holder contained.
        /// </summary>
        public void SetAvatar(Node avatar)
        {
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                if (avatar != null && avatar.Parent == null)
                {
                    _avatar.RemoveAllChildren();
                    _avatar.AddChild(avatar);
                }
            });
        }

        /// <summary>
        /// Writes the value into the sectorValueTxt text of node sector_{key}; nothing happens if
        /// either node is missing.
        /// </summary>
        public void SetSpinSectorValue(int key, int value)
        {
            var sectorTextNode = FindById($"sector_{key}");
            var textNode = sectorTextNode?.FindById<BitmapTextNode>("sectorValueTxt");
            if (textNode != null)
            {
                textNode.Text = NumberFormatter.Format(value);
            }
        }

        /// <summary>
        /// Each call builds a new WheelSpinAction on the inner wheel, passing the sector angle,
        /// accelerating time and maximum speed. It then starts it through a new activator bound to
        /// this game.
        /// </summary>
        public void SpinWheel()
        {
            _action = new WheelSpinAction(_innerWheel, 0, SectorAngle, null, AcceleratingTime, MaxWheelSpeed, false);
            _wheelActivator = new ActionActivator(this.Game);
            _wheelActivator.Action = _action;
            _wheelActivator.Start();
        }

        /// <summary>
        /// winPosition is 1-based: position 3 gives sector index 2 and a stop angle of 360 - 2 * 72
        /// = 216, and position 1 gives 360. The returned task completes when the action's StopWheel
        /// does.
        /// </summary>
        public async Task StopWheel(int winPosition)
        {
            var sectorIndex = winPosition - 1;
            await _action.StopWheel(360 - sectorIndex * SectorAngle, FullSpinsBeforeStop).ConfigureAwait(false);
        }

        /// <summary>
        /// Shows the button's up state and marks spinning as allowed.
        /// </summary>
        public void EnableSpinButton()
        {
            spinBtn_up();
            SpinEnabled = true;
        }

        /// <summary>
        /// Shows the button's disabled state and marks spinning as not allowed.
        /// </summary>
        public void DisableSpinButton()
        {
            spinBtn_dis();
            SpinEnabled = false;
        }

        /// <summary>
        /// Clearing BlockEvents lets the view receive input again.
        /// </summary>
        public void EnableInteractions()
        {
            this.BlockEvents = false;
        }

        public void DisableInteractions()
        {
            this.BlockEvents = true;
        }

        private Node GetMapStepPrizeNode(int stepId)
        {
            return FindById($"roadPrize_{stepId}");
        }

        private Node GetMapStepColorNode(int stepId)
        {
            return FindById($"map_{stepId}");
        }

        /// <summary>
        /// Turns the enum into its description and back, then takes its first label as the state
        /// name. A Wild with a value above 1 adds "s", so 3 wilds give label + "s". A FreeSpins
        /// value that truncates to 1 adds "_1".
        /// </summary>
        private string GetMapStepState(GoldAdventureMapPrizeStates prize, double winValue)
        {
            var stateStr = prize.GetDescription().GetValueFromDescription<GoldAdventureMapPrizeStates>().GetLabels().FirstOrDefault();
            if (prize == GoldAdventureMapPrizeStates.Wild && winValue > 1)
            {
                stateStr += "s";
            }
            if (prize == GoldAdventureMapPrizeStates.FreeSpins && (int)winValue == 1)
            {
                stateStr += "_1";
            }

            return stateStr;
        }

        /// <summary>
        /// Reads the same prize type string as a colour enum and uses that value's first label as
        /// the colour part of tile state names.
        /// </summary>
        private string GetMapStepColor(string stepPrizeType)
        {
            var colorStr = EnumEx.GetValueFromDescription<GoldAdventureMapPrizeColors>(stepPrizeType).GetLabels().FirstOrDefault();
            return colorStr;
        }

        /// <summary>
        /// Moves the tutorial tooltip by sending "pos_{tileIndex}", for example "pos_5".
        /// </summary>
        public void SetSpinTutorialPosition(int tileIndex)
        {
            TooltipPosition.StateMachine.SendEvent(new ParamEvent<string>($"pos_{tileIndex}"));
        }
    }
}
