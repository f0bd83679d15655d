/*
 * Shows and animates frame overlays on a 15-cell grid, one node frame_N per cell, driven by string
 * events sent to each cell's frame_all and mult_all state machines and by the text of its
 * frame_mult_txt node. Frame positions come from "Frame" entries in a spin response's
 * SpecialSymbolGroups, keyed by the first entry of Positions, with CollectCount shown as the
 * multiplier. The constructor adds two steps to the game state machine: random starting frames
 * after the Init enter action, and frame changes before the Stopping enter action.
 * ShowInitialFrames writes its chosen frames into the current response. ShowNewFrames compares the
 * current response's frames with the previous response's frames to decide which frames stay,
 * slide, move in or move out. In a free-spins round named "freeRespin" the initial and reset steps
 * do nothing, and closing the free-spins popup hides the frames instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    public class Game137FrameComponent
    {
        /// <summary>
        /// Source of CurrentResponse and PreviousResponse, which every frame decision reads, and
        /// owner of the Init and Stopping states that the constructor extends.
        /// </summary>
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Root node searched with FindById for the cell nodes frame_0 through frame_14 and their
        /// children.
        /// </summary>
        private readonly Node _gameNode;
        private IFadeReelsProvider _fadeReelsProvider;
        /// <summary>
        /// Picks cell indices for the starting frames in ShowInitialFrames.
        /// </summary>
        private Random _rnd;
        private ServiceContainer _container;
        private SlotSession _slotSession;
        private Game94StartFreeSpinsPopupProvider _freeSpinsPopupProvider;
        private BaseSlotPopupView<Game94StartFreeSpinsPopupController> _view;
        protected readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// Regular-spins sound model that plays "add_mult" and "movement_frames"; each sound is
        /// stopped before it is played, so a repeated trigger restarts it.
        /// </summary>
        protected readonly IReelSoundModel _reelsSoundModel;

        public Game137FrameComponent(ServiceContainer c)
        {
            _container = c;
            _slotSession = c.GetService<SlotSession>();
            _rnd = new Random();

            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = c.GetService<ISlotGame>().GameNode;
            _fadeReelsProvider = c.GetService<IFadeReelsProvider>();

            // The registered StartFreeSpinsPopupProvider must be a
            // Game94StartFreeSpinsPopupProvider; otherwise the as-cast yields null and reading
            // View on the next line throws a NullReferenceException.
            _freeSpinsPopupProvider = c.GetService<StartFreeSpinsPopupProvider>() as Game94StartFreeSpinsPopupProvider;
            _view = _freeSpinsPopupProvider.View;
            _iconSoundModel = c.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = c.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // The handler only acts in the "freeRespin" free-spins round and does nothing in any
            // other round.
            _view.Closing += HideAllFramesUnderPopup;
            // The state's existing enter action runs first and the starting frames follow.
            // ShowInitialFrames is passed as a method group and not called here, so its body does
            // not run in the constructor.
            _gameStateMachine.Init.EnterAction =
                new SequenceAction(_gameStateMachine.Init.EnterAction,
                    new LazyAction(ShowInitialFrames)
            );
            // The frame changes run before the state's existing Stopping enter action, which
            // starts only after the whole frame sequence has finished.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new LazyAction(ShowNewFrames),
                _gameStateMachine.Stopping.EnterAction
            );
        }

        /// <summary>
        /// Runs when the free-spins popup closes. Cells holding a current frame play the animated
        /// hide events, and every other cell gets the instant hide events. For example, with frames
        /// at 3 and 8, cells 3 and 8 receive hide_anim and hide_mult_anim, and the other 13 cells
        /// receive hide_frame and hide_mult.
        /// </summary>
        private void HideAllFramesUnderPopup()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                // The Where query is lazy, so each Count() and Any() call below runs it again over
                // the response's groups. The null-conditional leaves it null when the response has
                // no groups.
                var framesToRebuild = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(g => g.Type == "Frame");
                for (int i = 0; i < 15; i++)
                {
                    // When there are no groups, or no Frame groups, every cell takes the
                    // instant-hide branch. A frame is matched only by the first entry of its
                    // Positions.
                    if (framesToRebuild != null &&
                        framesToRebuild.Count() > 0 &&
                        framesToRebuild.Any(g => g.Positions[0] == i))
                    {
                        _gameNode.FindById($"frame_{i}").FindById("frame_all").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_anim"));
                        _gameNode.FindById($"frame_{i}").FindById("mult_all").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_mult_anim"));
                    }
                    else
                    {
                        _gameNode.FindById($"frame_{i}").FindById("frame_all").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_frame"));
                        _gameNode.FindById($"frame_{i}").FindById("mult_all").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_mult"));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the reset used before fresh frames appear: an instant hide of all 15 frames and
        /// multipliers, then a 500 wait. In the "freeRespin" round it returns a zero-length action
        /// and leaves the frames as they are.
        /// </summary>
        private AbstractAction HideAllFrames()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                // Returns a zero-length action rather than null, so callers can always put the
                // result in a sequence.
                return new EmptyIntervalAction(0);
            }
            else
            {
                // The hide events are sent inside a FuncIntervalAction, so they fire when the
                // sequence reaches this step and not when the action is built.
                actions.Add(new FuncIntervalAction(() =>
                {
                    for (int i = 0; i < 15; i++)
                    {
                        _gameNode.FindById($"frame_{i}").FindById("frame_all").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_frame"));
                        _gameNode.FindById($"frame_{i}").FindById("mult_all").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_mult"));
                    }
                }));
                actions.Add(new EmptyIntervalAction(500));

                return new SequenceAction(actions);
            }
        }

        /// <summary>
        /// Builds the frame transition for a stopping spin. Frames whose cell is framed in both
        /// responses stay in place and are refreshed. Each vacated frame is paired by list index
        /// with a newly framed cell and slides there. Extra new cells move in when there are more
        /// new cells than vacated ones, and extra vacated frames move out when there are fewer.
        /// Every step waits a common time, the longest move among the pairs, before the final show
        /// or hide.
        /// </summary>
        private AbstractAction ShowNewFrames()
        {
            var actions = new List<AbstractAction>();
            // Starts with a zero-length wait so the prepare sequence has at least one action, even
            // when no reset is added.
            var prepareActions = new List<AbstractAction>() {new EmptyIntervalAction(0)};
            var current = _gameStateMachine.CurrentResponse;
            var previous = _gameStateMachine.PreviousResponse;

            // With no Frame groups in the current response, nothing is animated and the frames on
            // screen stay as they are.
            if (current.SpecialSymbolGroups == null ||
                !current.SpecialSymbolGroups.Any(g => g.Type == "Frame"))
            {
                return new EmptyIntervalAction(0);
            }

            var groups = current.SpecialSymbolGroups.Where(g => g.Type == "Frame").ToList();
            // When there is no previous response, or it has no Frame groups, the previous list is
            // empty.
            var prevGroups = ((previous != null) && (previous.SpecialSymbolGroups != null) &&
                              previous.SpecialSymbolGroups.Any(g => g.Type == "Frame"))
                ? previous.SpecialSymbolGroups.Where(g => g.Type == "Frame").ToList()
                : new List<SpecialSymbolGroup>();
            var removeGroups = null as List<SpecialSymbolGroup>;
            // With no previous frames, every cell is cleared and a 500 wait follows before the new
            // frames move in.
            if (prevGroups.Count == 0)
            {
                prepareActions.Add(HideAllFrames());
            }
            else
            {
                // Current groups whose first position was already framed in the previous response.
                // These frames keep their cell; the list holds the current groups, so their
                // CollectCount is the new value.
                removeGroups =
                    groups.Where(g => prevGroups.Any(p => p.Positions.FirstOrDefault() == g.Positions.FirstOrDefault()))
                        .ToList();
                // Previous groups whose first position is framed again in the current response.
                // Both lists are built with ToList before any removal, so the removals below do
                // not change them.
                var addGroups =
                    prevGroups.Where(g => groups.Any(p => p.Positions.FirstOrDefault() == g.Positions.FirstOrDefault()))
                        .ToList();
                // After the two removal loops, groups holds only newly framed cells and prevGroups
                // only vacated cells. Example: previous frames at 2, 7 and 9 and current frames at
                // 7 and 11 leave removeGroups [7], groups [11] and prevGroups [2, 9].
                if (removeGroups != null)
                {
                    foreach (var group in removeGroups.ToList())
                    {
                        groups.Remove(group);
                    }
                }

                if (addGroups != null)
                {
                    foreach (var group in addGroups.ToList())
                    {
                        prevGroups.Remove(group);
                    }
                }
            }

            // More or equal new cells than vacated ones: each vacated frame slides to the new cell
            // at the same index, and the remaining new cells move in. Example: previous [1] and
            // current [5, 6] make frame_1 slide to 5 while frame_6 moves in.
            if (groups.Count >= prevGroups.Count)
            {
                // Longest duration among the planned moves. Every sequence below waits this long,
                // so all moves finish before any final show. Example: a move_5 of 400 on frame_1
                // and a move_in of 300 on frame_6 give 400.
                var maxRemoveTime = 0;
                for (int i = 0; i < groups.Count(); i++)
                {
                    var index = i;
                    var frame = _gameNode.FindById($"frame_{groups[index].Positions.FirstOrDefault()}");
                    if ((prevGroups != null) && prevGroups.Count - 1 >= index)
                    {
                        var prevFrame = _gameNode.FindById($"frame_{prevGroups[index].Positions.FirstOrDefault()}");
                        // Durations are read from the move state's EnterAction. That state must
                        // exist on frame_all, and its EnterAction must be an
                        // AbstractIntervalAction, or the cast yields null and reading Duration
                        // throws.
                        if ((prevFrame.FindById("frame_all").StateMachine
                                  .FindStateById($"move_{groups[index].Positions.FirstOrDefault()}").EnterAction as
                                  AbstractIntervalAction).Duration > maxRemoveTime)
                        {
                            maxRemoveTime = (prevFrame.FindById("frame_all").StateMachine
                                .FindStateById($"move_{groups[index].Positions.FirstOrDefault()}").EnterAction as
                                AbstractIntervalAction).Duration;
                        }
                    }
                    else
                    {
                        if ((frame.FindById("frame_all").StateMachine.FindStateById("move_in")
                                  .EnterAction as
                                  AbstractIntervalAction).Duration > maxRemoveTime)
                        {
                            maxRemoveTime = (frame.FindById("frame_all").StateMachine.FindStateById("move_in")
                                .EnterAction as
                                AbstractIntervalAction).Duration;
                        }
                    }
                }

                // removeGroups is null only when the previous response had no frames; in that case
                // every frame counts as new.
                if (removeGroups != null)
                {
                    for (int index = 0; index < removeGroups.Count; index++)
                    {
                        // Copies the loop index because a for-loop variable in C# is shared across
                        // iterations. Without the copy, every closure would read the final index
                        // once the actions run.
                        var i = index;
                        var subActions = new List<AbstractAction>();
                        // A frame that stays in place hides its multiplier while the other frames
                        // move, then shows again with the new count after the common wait.
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            var frame = _gameNode.FindById($"frame_{removeGroups[i].Positions.FirstOrDefault()}");
                            frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                        }));
                        subActions.Add(new EmptyIntervalAction(maxRemoveTime));
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            var frame = _gameNode.FindById($"frame_{removeGroups[i].Positions.FirstOrDefault()}");
                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                            // The multiplier badge and its sound appear only for a CollectCount
                            // above 1, but the text is updated for any count.
                            if (removeGroups[i].CollectCount > 1)
                            {
                                _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                                _reelsSoundModel.GetSoundInstance("add_mult").Play("");

                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                            }

                            frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                removeGroups[i].CollectCount.ToString();
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                }

                // Handles the newly framed cells, pairing each one by index with a vacated frame
                // when one is left.
                for (var index = 0; index < groups.Count(); index++)
                {
                    var i = index;
                    var subActions = new List<AbstractAction>();

                    var prevFrame = null as Node;
                    // prevFrame stays null when there are fewer vacated frames than this index,
                    // which sends the cell to the move-in branch.
                    if ((prevGroups != null) && prevGroups.Count - 1 >= i)
                    {
                        prevFrame = _gameNode.FindById($"frame_{prevGroups[i].Positions.FirstOrDefault()}");
                    }

                    var frame = _gameNode.FindById($"frame_{groups[i].Positions.FirstOrDefault()}");
                    if ((prevGroups != null) && prevGroups.Count - 1 >= i &&
                        groups[i].Positions[0] == prevGroups[i].Positions[0])
                    {
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                            if (groups[i].CollectCount > 1)
                            {
                                _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                                _reelsSoundModel.GetSoundInstance("add_mult").Play("");
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                            }
                            else
                            {
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }

                            frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                groups[i].CollectCount.ToString();
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                    else if (prevFrame != null)
                    {
                        // Slide: the old cell's node plays move_{target} with the movement sound,
                        // and its multiplier hides. Its text is set to the new count before the
                        // move, so the sliding frame already shows the target's value.
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("movement_frames").Stop("");
                            _reelsSoundModel.GetSoundInstance("movement_frames").Play("");
                            prevFrame.FindById("frame_all").StateMachine.SendEvent(
                                new ParamEvent<string>($"move_{groups[i].Positions.FirstOrDefault()}"));
                            if (groups[i].CollectCount > 1)
                            {
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(
                                    new ParamEvent<string>("hide_mult"));
                            }
                            else
                            {
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(
                                    new ParamEvent<string>("hide_mult"));
                            }

                            prevFrame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                groups[i].CollectCount.ToString();
                        }));
                        subActions.Add(new EmptyIntervalAction(maxRemoveTime));
                        // After the slide, the old cell's frame is hidden unless a current frame
                        // occupies that cell. The target cell's own node then shows the frame and
                        // multiplier, so the moved graphic is swapped for the real one.
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("movement_frames").Stop("");
                            if (!groups.Any(g =>
                                g.Positions.FirstOrDefault() == prevGroups[i].Positions.FirstOrDefault()))
                            {
                                prevFrame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("hide_frame"));
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }

                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                            if (groups[i].CollectCount > 1)
                            {
                                _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                                _reelsSoundModel.GetSoundInstance("add_mult").Play("");
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                            }
                            else
                            {
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }

                            frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                groups[i].CollectCount.ToString();
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                    else
                    {
                        // No vacated frame is left to pair with, so the new frame plays move_in.
                        // Its multiplier and text are set at the start, and show_frame is sent
                        // after the common wait.
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("move_in"));
                            if (groups[i].CollectCount > 1)
                            {
                                _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                                _reelsSoundModel.GetSoundInstance("add_mult").Play("");
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                            }
                            else
                            {
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }

                            frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                groups[i].CollectCount.ToString();
                        }));
                        subActions.Add(new EmptyIntervalAction(maxRemoveTime));
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                }
            }
            else
            {
                // Here more positions were vacated than newly framed. Vacated frames beyond the
                // count of new positions play "move_out". The wait time is the longest of the
                // moves toward the new positions and those slide-outs.
                int maxAddTime = 0;
                for (int i = 0; i < prevGroups.Count(); i++)
                {
                    // Loops over prevGroups, the longer list in this branch, so vacated frames
                    // without a target count their "move_out" time as well.
                    var frame = _gameNode.FindById($"frame_{prevGroups[i].Positions.FirstOrDefault()}");
                    var frameStates = frame.FindById("frame_all").StateMachine;
                    // Example: with groups [11] and prevGroups [2, 9], frame_2's time comes from
                    // its move_11 state and frame_9's time from its move_out state.
                    var stateId = (groups != null) && i < groups.Count
                        ? $"move_{groups[i].Positions.FirstOrDefault()}"
                        : "move_out";
                    maxAddTime = Math.Max(maxAddTime,
                        (frameStates.FindStateById(stateId).EnterAction as AbstractIntervalAction).Duration);
                }

                // The refresh of frames that stay in place matches the branch above, but waits
                // maxAddTime.
                if (removeGroups != null)
                {
                    for (int index = 0; index < removeGroups.Count; index++)
                    {
                        var i = index;
                        var subActions = new List<AbstractAction>();
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            var frame = _gameNode.FindById($"frame_{removeGroups[i].Positions.FirstOrDefault()}");
                            frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                        }));
                        subActions.Add(new EmptyIntervalAction(maxAddTime));
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            var frame = _gameNode.FindById($"frame_{removeGroups[i].Positions.FirstOrDefault()}");
                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                            if (removeGroups[i].CollectCount > 1)
                            {
                                _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                                _reelsSoundModel.GetSoundInstance("add_mult").Play("");
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                            }

                            frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                removeGroups[i].CollectCount.ToString();
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                }

                // Walks the vacated frames. Each one pairs by index with a new cell when one
                // exists; the rest move out. With the example above, frame_2 slides to 11 and
                // frame_9 moves out.
                for (var index = 0; index < prevGroups.Count(); index++)
                {
                    var i = index;
                    var subActions = new List<AbstractAction>();
                    var prevFrame = _gameNode.FindById($"frame_{prevGroups[i].Positions.FirstOrDefault()}");

                    // frame stays null when no new cell exists at this index, which selects the
                    // move-out branch.
                    var frame = null as Node;
                    if ((groups != null) && groups.Count - 1 >= i)
                    {
                        frame = _gameNode.FindById($"frame_{groups[i].Positions.FirstOrDefault()}");
                    }

                    if ((groups != null) && groups.Count - 1 >= i && groups[i].Positions[0] == prevGroups[i].Positions[0])
                    {
                        frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                        if (groups[i].CollectCount > 1)
                        {
                            _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                            _reelsSoundModel.GetSoundInstance("add_mult").Play("");
                            frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                        }
                        else
                        {
                            frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                        }

                        frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                            groups[i].CollectCount.ToString();
                    }
                    else if (frame != null)
                    {
                        // Same slide-and-swap as above: the vacated frame moves to the new cell,
                        // and after maxAddTime it is hidden and the target node is shown with its
                        // count.
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("movement_frames").Stop("");
                            _reelsSoundModel.GetSoundInstance("movement_frames").Play("");
                            prevFrame.FindById("frame_all").StateMachine.SendEvent(
                                new ParamEvent<string>($"move_{groups[i].Positions.FirstOrDefault()}"));
                            if (groups[i].CollectCount > 1)
                            {
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(
                                    new ParamEvent<string>("hide_mult"));
                            }
                            else
                            {
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(
                                    new ParamEvent<string>("hide_mult"));
                            }

                            prevFrame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                groups[i].CollectCount.ToString();
                        }));
                        subActions.Add(new EmptyIntervalAction(maxAddTime));
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("movement_frames").Stop("");
                            if (!groups.Any(g => g.Positions.FirstOrDefault() == prevGroups[i].Positions.FirstOrDefault()))
                            {
                                prevFrame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("hide_frame"));
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }
                            
                            frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                            if (groups[i].CollectCount > 1)
                            {
                                _reelsSoundModel.GetSoundInstance("add_mult").Stop("");
                                _reelsSoundModel.GetSoundInstance("add_mult").Play("");
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("show_mult"));
                            }
                            else
                            {
                                frame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }

                            frame.FindById<BitmapTextNode>("frame_mult_txt").Text =
                                groups[i].CollectCount.ToString();
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                    else
                    {
                        // An unpaired vacated frame plays move_out. After the common wait it is
                        // hidden unless its cell is in the current frames.
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            prevFrame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("move_out"));
                        }));
                        subActions.Add(new EmptyIntervalAction(maxAddTime));
                        subActions.Add(new FuncIntervalAction(() =>
                        {
                            if (!groups.Any(g =>
                                g.Positions.FirstOrDefault() == prevGroups[i].Positions.FirstOrDefault()))
                            {
                                prevFrame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("hide_frame"));
                                prevFrame.FindById("mult_all").StateMachine.SendEvent(new ParamEvent<string>("hide_mult"));
                            }
                        }));
                        actions.Add(new SequenceAction(subActions));
                    }
                }
            }
            // The prepare steps, a zero wait and possibly the full reset, finish first. Then every
            // per-frame sequence runs together inside one ParallelAction.
            return new SequenceAction(new SequenceAction(prepareActions), new ParallelAction(actions));
        }

        /// <summary>
        /// Places starting frames when the Init state is entered: 3 distinct cells, or 5 in free
        /// spins. Each choice is recorded as a Frame group with CollectCount 1 in the current
        /// response, and ShowNewFrames later reads frames from
        /// PreviousResponse.SpecialSymbolGroups. In the "freeRespin" round it returns a zero-length
        /// action and adds no groups.
        /// </summary>
        private AbstractAction ShowInitialFrames()
        {
            var actions = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var randomGroups = new List<int>() {};
                // Example: a free-spins response gets 5 starting frames; any other response gets
                // 3.
                var initCount = _gameStateMachine.CurrentResponse.IsFreeSpins ? 5 : 3;
                for (int i = 0; i < initCount; i++)
                {
                    var randomPosition = 0;
                    // Rerolls while the candidate cell is already taken. With at most 5 of the 15
                    // cells used, an untaken cell always exists.
                    while (randomGroups.Contains(randomPosition))
                    {
                        randomPosition = _rnd.Next(15);
                    }

                    randomGroups.Add(randomPosition);
                    // Creates the group list when the response has none, so the synthesized frames
                    // can be appended.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    {
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups =
                            new List<SpecialSymbolGroup>();
                    }

                    // The synthesized group has a single position and a CollectCount of 1, which
                    // is below the above-1 threshold ShowNewFrames uses to show a multiplier.
                    var group = new SpecialSymbolGroup();
                    group.Type = "Frame";
                    group.Positions = new List<int?>() {randomPosition};
                    group.CollectCount = 1;
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(group);
                    var subActions = new List<AbstractAction>();
                    // The node is looked up inside the loop, so each closure captures its own cell
                    // and not the last one.
                    var frame = _gameNode.FindById($"frame_{randomPosition}");
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        frame.FindById("frame_all").StateMachine.SendEvent(new ParamEvent<string>("show_frame"));
                    }));
                }

                // All starting frames are shown together, followed by a 500 wait before the Init
                // sequence completes.
                return new SequenceAction(new ParallelAction(actions), new EmptyIntervalAction(500));
            }
        }
    }
}
