/*
 * Fills the five positions of the scene's "top_reel" node with icon scenes and sets each icon's
 * jackpot colour state and number text. The values come either from server symbol groups or from
 * random numbers, where coin amounts are scaled by the session's total bet. The public methods
 * return actions that wrap the private fill and removal methods in FuncIntervalAction, so the work
 * happens when a running sequence reaches that step, not when the method is called. All fill
 * methods add icons to the same "icon" holders, so removal has to run between fills or the icons
 * pile up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    public class Game166HorizontalReelController : FlyActionHelper
    {
        private readonly ServiceContainer _container;
        private readonly Node _root;
        private readonly Node _hrReel;
        private readonly IHierarchicContentManager _hrIconsContentManager;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly SlotSession _slotSession;
        private readonly Random _random = new Random();

        /// <summary>
        /// Maps a digit string to the event name sent to each "color" node. The random fill draws
        /// keys "0" to "4" only, so "Grand" comes only from server data. The server path looks up
        /// PreviousSymbolId.ToString(), and the Dictionary indexer throws KeyNotFoundException for
        /// any value outside 0 to 5.
        /// </summary>
        private readonly Dictionary<string, string> _jpMap = new Dictionary<string, string>
        {
            { "0", "Credit" },
            { "1", "Mini" },
            { "2", "Minor" },
            { "3", "Major" },
            { "4", "Mega" },
            { "5", "Grand" }
        };

        public Game166HorizontalReelController(ServiceContainer container, IHierarchicContentManager hrIcons)
            : base(container)
        {
            _container = container;
            // The reel node is looked up only once, here, so "top_reel" must already exist in the
            // game node when the controller is built.
            _root = container.GetService<ISlotGame>().GameNode;
            _hrReel = _root.FindById<Node>("top_reel");
            _hrIconsContentManager = hrIcons;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _slotSession = container.GetService<SlotSession>();
        }

        private void RandomlySetupIconsToHRReel(string fsType)
        {
            // All five positions are refilled each time without clearing old icons, so earlier
            // icons stay under "icon" unless UnistallIconsFromHRReel ran first.
            for (int reelIndex = 0; reelIndex < 5; reelIndex++)
            {
                // Finds every node with the id for this position, for example "iconSelect2" when
                // reelIndex is 2. Each match gets its own freshly loaded icon.
                var iconSelectNodes = _hrReel.FindAllById<Node>(string.Format("{0}{1}", "iconSelect", reelIndex));
                // Outside FG modes the type is a random 0..3 per position; with an "FG" mode the
                // remainder after stripping "FG" is used for all five positions, e.g. "FG2" gives
                // "2".
                var type = fsType.Contains("FG") ? fsType.Replace("FG", "") : _random.Next(4).ToString();

                foreach (var iconSelectNode in iconSelectNodes)
                {
                    // A new icon scene is loaded for every holder, so two holders with the same id
                    // never share an icon node.
                    var iconNode = InitializeNode(type);
                    iconSelectNode.FindById("icon").AddChild(iconNode);

                    // The type checks use Contains and not equality, so a multi-character type
                    // such as "12" would run more than one branch.
                    if (type.Contains("1"))
                    {
                        // _random.Next(5) picks 0 to 4, so each "color" node gets one of "Credit"
                        // to "Mega". Each colour node draws its own value.
                        iconNode.FindAllById<Node>("color").ForEach(x =>
                            x.StateMachine.SendEvent(new ParamEvent<string>(_jpMap[_random.Next(5).ToString()])));

                        var textNodes = iconNode.FindAllById<BitmapTextNode>("win_text");
                        if (textNodes != null && textNodes.Any())
                        {
                            // Each text node draws its own multiplier from 2 to 9 and multiplies
                            // it by TotalBet. For example, a bet of 50 and a draw of 4 shows 200,
                            // formatted by FormatCoinsOnIcon with 3 as its second argument.
                            // TotalBet is read when the action runs, not when it was created.
                            foreach (var textNode in textNodes)
                                textNode.Text =
                                    Game140HelperComponent.FormatCoinsOnIcon((_random.Next(2, 10)*_slotSession.TotalBet), 3);
                        }
                    }

                    if (type.Contains("2"))
                    {
                        var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                        if (textNodes != null && textNodes.Any())
                        {
                            foreach (var textNode in textNodes)
                                textNode.Text = (_random.Next(3) + 2).ToString();
                        }
                    }

                    if (type.Contains("3"))
                    {
                        var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                        if (textNodes != null && textNodes.Any())
                        {
                            foreach (var textNode in textNodes)
                                textNode.Text = (_random.Next(12) + 8).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Positions missing from hrIconsGroups are left empty; only the first group found for a
        /// FirstPosition is used.
        /// </summary>
        private void SetupIconsToHRReel(IEnumerable<SpecialSymbolGroup> hrIconsGroups)
        {
            for (int i = 0; i < 5; i++)
            {
                int reelIndex = i;
                // hrIconsGroups is enumerated again for each of the five positions, so a lazy
                // sequence is evaluated five times. Groups whose FirstPosition is outside 0 to 4
                // are never placed.
                var group = hrIconsGroups.FirstOrDefault(x => x.FirstPosition == reelIndex);
                if (group != null)
                {
                    var iconSelectNodes = _hrReel.FindAllById<Node>(string.Format("{0}{1}", "iconSelect", reelIndex));
                    foreach (var iconSelectNode in iconSelectNodes)
                    {
                        // The group's SubType is used as the icon type, so it picks both the scene
                        // file and the branches below.
                        var iconNode = InitializeNode(group.SubType);
                        iconSelectNode.FindById("icon").AddChild(iconNode);

                        if (@group.SubType.Contains("1"))
                        {
                            iconNode.FindAllById<Node>("color")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>(_jpMap[group.PreviousSymbolId.ToString()])));

                            var textNodes = iconNode.FindAllById<BitmapTextNode>("win_text");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var textNode in textNodes)
                                    textNode.Text = Game140HelperComponent.FormatCoinsOnIcon(group.TotalJackPotWin.GetValueOrDefault(), 3);
                            }
                        }

                        if (@group.SubType.Contains("2"))
                        {
                            var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var textNode in textNodes)
                                    textNode.Text = group.CollectCount.GetValueOrDefault().ToString();
                            }
                        }

                        if (@group.SubType.Contains("3"))
                        {
                            var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var textNode in textNodes)
                                    textNode.Text = group.SymbolId.GetValueOrDefault().ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the reel after a reconnect; a group also present in activatedGroups at the same
        /// FirstPosition gets "active_recovery" so it shows in its activated state.
        /// </summary>
        private void RecoverIconsToHRReel(IEnumerable<SpecialSymbolGroup> hrIconsGroups, IEnumerable<SpecialSymbolGroup> activatedGroups)
        {
            // Old icons must be removed first, because recovery can run on a reel that already
            // holds icons and the new ones are added beside them.
            UnistallIconsFromHRReel();

            for (int i = 0; i < 5; i++)
            {
                int reelIndex = i;
                var group = hrIconsGroups.FirstOrDefault(x => x.FirstPosition == reelIndex);
                if (group != null)
                {
                    var iconSelectNodes = _hrReel.FindAllById<Node>(string.Format("{0}{1}", "iconSelect", reelIndex));
                    foreach (var iconSelectNode in iconSelectNodes)
                    {
                        var iconNode = InitializeNode(group.SubType);
                        iconSelectNode.FindById("icon").AddChild(iconNode);

                        // Type "0" gets no text. It is only switched to its activated state when
                        // its position is activated.
                        if (@group.SubType.Contains("0"))
                        {
                            // A group counts as activated when activatedGroups holds any group at
                            // the same FirstPosition, whatever that group's subtype. The lookup
                            // targets the node "hr_icon_" plus SubType inside the loaded scene, so
                            // the scene must contain a node with that id.
                            if (activatedGroups.FirstOrDefault(x => x.FirstPosition == reelIndex) != null)
                                iconNode.FindById("hr_icon_"+@group.SubType).StateMachine.SendEvent(new ParamEvent<string>("active_recovery"));
                        }

                        if (@group.SubType.Contains("1"))
                        {
                            iconNode.FindAllById<Node>("color")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>(_jpMap[group.PreviousSymbolId.ToString()])));

                            var textNodes = iconNode.FindAllById<BitmapTextNode>("win_text");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var textNode in textNodes)
                                    textNode.Text = Game140HelperComponent.FormatCoinsOnIcon(@group.TotalJackPotWin.GetValueOrDefault(), 3);
                            }

                            // The same activation lookup is repeated in each branch. A SubType
                            // that matches several digits can therefore get "active_recovery" more
                            // than once.
                            if (activatedGroups.FirstOrDefault(x => x.FirstPosition == reelIndex) != null)
                                iconNode.FindById("hr_icon_" + @group.SubType).StateMachine.SendEvent(new ParamEvent<string>("active_recovery"));
                        }

                        if (@group.SubType.Contains("2"))
                        {
                            var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var textNode in textNodes)
                                    textNode.Text = @group.CollectCount.GetValueOrDefault().ToString();
                            }

                            if (activatedGroups.FirstOrDefault(x => x.FirstPosition == reelIndex) != null)
                                iconNode.FindById("hr_icon_" + @group.SubType).StateMachine.SendEvent(new ParamEvent<string>("active_recovery"));
                        }

                        if (@group.SubType.Contains("3"))
                        {
                            var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var textNode in textNodes)
                                    textNode.Text = @group.SymbolId.GetValueOrDefault().ToString();
                            }

                            if (activatedGroups.FirstOrDefault(x => x.FirstPosition == reelIndex) != null)
                                iconNode.FindById("hr_icon_" + @group.SubType).StateMachine.SendEvent(new ParamEvent<string>("active_recovery"));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Removes and disposes only the first child of each "icon" holder; any further children
        /// added by repeated setups stay in place.
        /// </summary>
        private void UnistallIconsFromHRReel()
        {
            for (int reel = 0; reel < 5; reel++)
            {
                var iconSelectNodes = _hrReel.FindAllById<Node>(string.Format("{0}{1}", "iconSelect", reel));
                foreach (var iconSelectNode in iconSelectNodes)
                {
                    // Children.FirstOrDefault returns null for an empty holder, and that holder is
                    // then skipped.
                    var icon = iconSelectNode.FindById("icon").Children.FirstOrDefault();
                    if (icon != null)
                    {
                        // The icon is hidden before being detached so it is not drawn while being
                        // removed.
                        icon.Visible = false;
                        if (icon.Parent != null)
                            icon.Parent.RemoveChild(icon);
                        // The node is detached from its parent before Dispose, so the holder no
                        // longer refers to a disposed node.
                        icon.Dispose();
                    }
                    icon = null;
                }
            }
        }

        /// <summary>
        /// The icons are placed before "reel_in" starts, so the reel animates in already filled.
        /// </summary>
        public AbstractAction HRReelAppearance(IEnumerable<SpecialSymbolGroup> hrIconsGroups)
        {
            // The setup step runs first, then "reel_in" is triggered on the reel node, and the
            // sequence waits out that state's duration with a multiplier of 1.
            return new SequenceAction(
                new FuncIntervalAction(() => SetupIconsToHRReel(hrIconsGroups)),
                new ChangeStateAndWaitDurationAction(_hrReel,
                    "reel_in", multiplierDuration: 1)
                );
        }

        /// <summary>
        /// The activation list only changes the state of icons at positions that also appear in
        /// hrIconsGroups. An activated position with no matching group is ignored.
        /// </summary>
        public AbstractAction RecoverHRReel(IEnumerable<SpecialSymbolGroup> hrIconsGroups, IEnumerable<SpecialSymbolGroup> hrActivateIcons)
        {
            // Recovery plays no "reel_in" animation; the icons are placed directly.
            return new SequenceAction(
                new FuncIntervalAction(() => RecoverIconsToHRReel(hrIconsGroups, hrActivateIcons))
                );
        }

        /// <summary>
        /// An empty fsType gives random icon types for each position.
        /// </summary>
        public AbstractAction RandomHRReelAppearance(string fsType = "")
        {
            // No state change or wait is included; the icons are only placed. Any showing
            // animation has to come from the caller's own sequence.
            return new FuncIntervalAction(
                () => RandomlySetupIconsToHRReel(fsType)
            );
        }

        /// <summary>
        /// The icons are removed only after "reel_out" has finished, so the reel leaves the screen
        /// still showing them.
        /// </summary>
        public AbstractAction HRReelDisappearance()
        {
            // Unlike HRReelAppearance, the state change comes first here, so removal waits for the
            // full "reel_out" duration.
            return new SequenceAction(
                new ChangeStateAndWaitDurationAction(_hrReel, "reel_out", multiplierDuration: 1),
                new FuncIntervalAction(UnistallIconsFromHRReel)
                );
        }

        /// <summary>
        /// Loads "hr_icon_&lt;type&gt;.scene" from the horizontal-reel content manager, so every
        /// type used must have a matching scene.
        /// </summary>
        private Node InitializeNode(string type)
        {
            // The path is built from the type, for example type "2" gives "hr_icon_2.scene".
            var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_hrIconsContentManager,
                string.Format("{0}_{1}{2}",
                    "hr_icon",
                    type,
                    ".scene"));

            // Initialize runs before the node is attached to its holder by the caller.
            node.Initialize();

            node.Visible = true;
            // A very high draw order keeps the icon above the other reel content.
            node.DrawOrder = 99999;

            return node;
        }
    }
}
