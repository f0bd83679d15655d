/*
 * Sends named string events to the state machines of the contest panel's child nodes. The targets
 * are _tutorialBoosterTop and its close button, _boosterBtntimerColors, _panel_minimize,
 * _panel_player, _contestFeatureTutorial and its close button, and _player_0. Most events have two
 * methods. The plain one writes an Info log line and hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync one uses
 * ContextMarshaller.Marshal, or calls SendEvent directly when its marshal argument is false. The
 * only shared state is the node fields, which each send reads at the moment it runs.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContests_verticalViewBase : Node
    {
        /// <summary>
        /// Synchronous-call form of the tutorialBooster event for _tutorialBoosterTop. With the
        /// default marshal = true it goes through ContextMarshaller.Marshal with Game as the
        /// context. With false it calls SendEvent on whatever thread the caller is on, so that path
        /// presumes the caller is already where the node's state machine may be touched.
        /// </summary>
        public void TutorialBoosterTop_tutorialBooster_Sync(bool marshal = true)
        {
            // This is the three-way shape shared by the _Sync methods. true logs and then
            // marshals; false skips the marshaller and the Info log line, so inline sends leave no
            // trace in the log.
            if (marshal) {
                Log.Info("Sending event TutorialBoosterTop tutorialBooster");
                // The ParamEvent is built inside the lambda, so a fresh event object is made
                // whenever the marshaller runs the delegate. _tutorialBoosterTop is also read at
                // that moment rather than when this method was entered, so a field reassigned in
                // between is what receives the event.
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("tutorialBooster")));
            } else {
                // Direct send with no try block, so any exception thrown by SendEvent reaches the
                // caller of this method unchanged.
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("tutorialBooster"));
            }
        }
        /// <summary>
        /// Fire-and-forget form of toastActivateBooster. The method returns void and discards
        /// whatever MarshalAsync returns, so the caller gets no handle to wait on or to learn
        /// whether delivery failed.
        /// </summary>
        public void TutorialBoosterTop_toastActivateBooster()
        {
            // The log line is written before the send is handed to the marshaller. An entry in the
            // log therefore shows the request was made, not that the state machine has processed
            // the event.
            Log.Info("Sending event TutorialBoosterTop toastActivateBooster");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("toastActivateBooster")));
        }
        /// <summary>
        /// Pairs with the method above. Both send the identical toastActivateBooster literal and
        /// differ only in whether ContextMarshaller.Marshal or MarshalAsync is used, or no
        /// marshalling when marshal is false.
        /// </summary>
        public void TutorialBoosterTop_toastActivateBooster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event TutorialBoosterTop toastActivateBooster");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("toastActivateBooster")));
            } else {
                // The event literal appears here, in the marshalled branch and in the async method
                // above. Changing one copy alone would make the paths send different events to the
                // same node.
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("toastActivateBooster"));
            }
        }
        /// <summary>
        /// Sends toastWinningTeam to the same _tutorialBoosterTop node as the booster events.
        /// Nothing here orders it relative to toastActivateBooster, so any sequencing between the
        /// toasts is left to the caller and to the state machine's own transitions.
        /// </summary>
        public void TutorialBoosterTop_toastWinningTeam()
        {
            Log.Info("Sending event TutorialBoosterTop toastWinningTeam");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("toastWinningTeam")));
        }
        /// <summary>
        /// Synchronous-call counterpart for toastWinningTeam. Its log text and event literal match
        /// the asynchronous method, so log output alone does not reveal which of the two was used.
        /// </summary>
        public void TutorialBoosterTop_toastWinningTeam_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event TutorialBoosterTop toastWinningTeam");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("toastWinningTeam")));
            } else {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("toastWinningTeam"));
            }
        }
        /// <summary>
        /// Sends tutorialHide to _tutorialBoosterTop. Like the other senders it does not check the
        /// node's current state, so calling it when nothing is shown still logs and dispatches the
        /// event.
        /// </summary>
        public void TutorialBoosterTop_tutorialHide()
        {
            Log.Info("Sending event TutorialBoosterTop tutorialHide");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("tutorialHide")));
        }
        /// <summary>
        /// Synchronous-call form of tutorialHide. With marshal false the hide event is delivered
        /// before this method returns, on the caller's own thread.
        /// </summary>
        public void TutorialBoosterTop_tutorialHide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event TutorialBoosterTop tutorialHide");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("tutorialHide")));
            } else {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<String>("tutorialHide"));
            }
        }
        /// <summary>
        /// Targets a separate node, _tutorialBoosterTopCloseBtn, with click_sound_play. The body
        /// matches the TutorialBoosterTop senders except for the field read inside the lambda and
        /// the event literal.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_play()
        {
            Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }
        /// <summary>
        /// Synchronous-call form of click_sound_play for the close-button node. The same event name
        /// is also sent to _contestFeatureTutorialCloseBtn further down, and the two are told apart
        /// only by which field receives it.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            } else {
                _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends click_sound_default to the same close-button node. It and click_sound_play are
        /// independent calls here, and no code in this method requires one to follow the other.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_default()
        {
            Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }
        /// <summary>
        /// Synchronous-call form of click_sound_default. Passing false bypasses Game and the
        /// marshaller entirely, as in the other _Sync methods.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            } else {
                _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }
        /// <summary>
        /// Four colour events go to _boosterBtntimerColors: red here, then yellow, grey and white.
        /// Choosing a colour is a single call, and no comparison is made against the colour already
        /// applied.
        /// </summary>
        public void BoosterBtntimerColors_red()
        {
            Log.Info("Sending event BoosterBtntimerColors red");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("red")));
        }
        /// <summary>
        /// Synchronous-call form of red. A caller switching colours in quick succession through the
        /// asynchronous methods instead has no handle from MarshalAsync to wait on before the next
        /// send.
        /// </summary>
        public void BoosterBtntimerColors_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BoosterBtntimerColors red");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("red")));
            } else {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("red"));
            }
        }
        /// <summary>
        /// Sends yellow to _boosterBtntimerColors. The log line is emitted before the marshaller is
        /// handed the send, as with red.
        /// </summary>
        public void BoosterBtntimerColors_yellow()
        {
            Log.Info("Sending event BoosterBtntimerColors yellow");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("yellow")));
        }
        public void BoosterBtntimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BoosterBtntimerColors yellow");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("yellow")));
            } else {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("yellow"));
            }
        }
        /// <summary>
        /// Sends grey to _boosterBtntimerColors. Only the literal differs from the red and yellow
        /// senders, so adding a colour means one more pair of this shape with a new literal.
        /// </summary>
        public void BoosterBtntimerColors_grey()
        {
            Log.Info("Sending event BoosterBtntimerColors grey");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("grey")));
        }
        public void BoosterBtntimerColors_grey_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BoosterBtntimerColors grey");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("grey")));
            } else {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("grey"));
            }
        }
        /// <summary>
        /// Sends white to _boosterBtntimerColors, the last of the four colour events handled in
        /// this group.
        /// </summary>
        public void BoosterBtntimerColors_white()
        {
            Log.Info("Sending event BoosterBtntimerColors white");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("white")));
        }
        public void BoosterBtntimerColors_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BoosterBtntimerColors white");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("white")));
            } else {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<String>("white"));
            }
        }
        /// <summary>
        /// The method name is the node name panel_minimize followed by the full event literal,
        /// which itself begins with panel_minimize_. That is why the prefix appears twice in the
        /// method name.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier()
        {
            Log.Info("Sending event panel_minimize panel_minimize_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_multiplier")));
        }
        /// <summary>
        /// Synchronous-call form of panel_minimize_multiplier. It reads _panel_minimize inside the
        /// lambda in the marshalled branch and directly in the inline branch.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_multiplier");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_multiplier")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_multiplier"));
            }
        }
        /// <summary>
        /// The no_booster suffix makes a distinct event literal from panel_minimize_multiplier. The
        /// two are separate names to the state machine, and neither method selects between them.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_multiplier_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_multiplier_no_booster")));
        }
        public void panel_minimize_panel_minimize_multiplier_no_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_multiplier_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_multiplier_no_booster")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_multiplier_no_booster"));
            }
        }
        /// <summary>
        /// Team variants come in four literals: team_1 and team_0, each with and without
        /// _no_booster. The caller picks the exact one, since no parameter here chooses a team or
        /// booster presence.
        /// </summary>
        public void panel_minimize_panel_minimize_team_1_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_1_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_1_no_booster")));
        }
        public void panel_minimize_panel_minimize_team_1_no_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_team_1_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_1_no_booster")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_1_no_booster"));
            }
        }
        /// <summary>
        /// Sends panel_minimize_team_0_no_booster. It is the team_0 counterpart of the method above
        /// and differs only in its literal.
        /// </summary>
        public void panel_minimize_panel_minimize_team_0_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_0_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_0_no_booster")));
        }
        public void panel_minimize_panel_minimize_team_0_no_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_team_0_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_0_no_booster")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_0_no_booster"));
            }
        }
        /// <summary>
        /// Sends panel_minimize_team_1 through MarshalAsync. This is the booster-present team
        /// event, distinct from panel_minimize_team_1_no_booster.
        /// </summary>
        public void panel_minimize_panel_minimize_team_1()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_1");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_1")));
        }
        public void panel_minimize_panel_minimize_team_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_team_1");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_1")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_1"));
            }
        }
        public void panel_minimize_panel_minimize_team_0()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_0");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_0")));
        }
        public void panel_minimize_panel_minimize_team_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_team_0");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_0")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_team_0"));
            }
        }
        /// <summary>
        /// Sends panel_minimize_no_booster, a literal with neither team nor multiplier in it,
        /// through the same log-then-MarshalAsync path.
        /// </summary>
        public void panel_minimize_panel_minimize_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_no_booster")));
        }
        public void panel_minimize_panel_minimize_no_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_no_booster")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_no_booster"));
            }
        }
        /// <summary>
        /// Sends panel_minimize_default to _panel_minimize. Nothing here resets other nodes
        /// alongside it, so returning several panels to default takes separate calls.
        /// </summary>
        public void panel_minimize_panel_minimize_default()
        {
            Log.Info("Sending event panel_minimize panel_minimize_default");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_default")));
        }
        public void panel_minimize_panel_minimize_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_minimize panel_minimize_default");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_default")));
            } else {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<String>("panel_minimize_default"));
            }
        }
        /// <summary>
        /// Starts the _panel_player group, whose literals use the shorter panel_ prefix rather than
        /// panel_minimize_. The multiplier, team_1, team_0 and default events follow the same pair
        /// shape as before.
        /// </summary>
        public void panel_player_panel_multiplier()
        {
            Log.Info("Sending event panel_player panel_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_multiplier")));
        }
        public void panel_player_panel_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_player panel_multiplier");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_multiplier")));
            } else {
                _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_multiplier"));
            }
        }
        /// <summary>
        /// Sends panel_team_1 to _panel_player. There is no no_booster variant for this node among
        /// the methods shown.
        /// </summary>
        public void panel_player_panel_team_1()
        {
            Log.Info("Sending event panel_player panel_team_1");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_team_1")));
        }
        public void panel_player_panel_team_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_player panel_team_1");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_team_1")));
            } else {
                _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_team_1"));
            }
        }
        /// <summary>
        /// Sends panel_team_0 to _panel_player through MarshalAsync after logging.
        /// </summary>
        public void panel_player_panel_team_0()
        {
            Log.Info("Sending event panel_player panel_team_0");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_team_0")));
        }
        public void panel_player_panel_team_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_player panel_team_0");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_team_0")));
            } else {
                _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_team_0"));
            }
        }
        /// <summary>
        /// Sends panel_default to _panel_player. It is separate from panel_minimize_default, so the
        /// two nodes are reset independently.
        /// </summary>
        public void panel_player_panel_default()
        {
            Log.Info("Sending event panel_player panel_default");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_default")));
        }
        public void panel_player_panel_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event panel_player panel_default");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_default")));
            } else {
                _panel_player.StateMachine.SendEvent(new ParamEvent<String>("panel_default"));
            }
        }
        /// <summary>
        /// Sends ContestFeatureTutorialShow to _contestFeatureTutorial. The event literal repeats
        /// the node's name, unlike the lower-case events used for the other nodes.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialShow()
        {
            Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialShow");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<String>("ContestFeatureTutorialShow")));
        }
        public void ContestFeatureTutorial_ContestFeatureTutorialShow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialShow");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<String>("ContestFeatureTutorialShow")));
            } else {
                _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<String>("ContestFeatureTutorialShow"));
            }
        }
        /// <summary>
        /// Sends ContestFeatureTutorialHide. It is not tied to the show method by any flag in this
        /// file, so calling hide without a prior show still dispatches the event.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialHide()
        {
            Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialHide");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<String>("ContestFeatureTutorialHide")));
        }
        public void ContestFeatureTutorial_ContestFeatureTutorialHide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialHide");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<String>("ContestFeatureTutorialHide")));
            } else {
                _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<String>("ContestFeatureTutorialHide"));
            }
        }
        /// <summary>
        /// Close-button node for the contest feature tutorial. It receives the same
        /// click_sound_play literal used for _tutorialBoosterTopCloseBtn, but its own field routes
        /// it to a different state machine.
        /// </summary>
        public void ContestFeatureTutorialCloseBtn_click_sound_play()
        {
            Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }
        public void ContestFeatureTutorialCloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            } else {
                _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends click_sound_default to _contestFeatureTutorialCloseBtn via MarshalAsync, mirroring
        /// the booster tutorial close-button sender.
        /// </summary>
        public void ContestFeatureTutorialCloseBtn_click_sound_default()
        {
            Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }
        public void ContestFeatureTutorialCloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            } else {
                _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }
        /// <summary>
        /// Begins the _player_0 group with the hide event. Its literals (hide, team_0,
        /// regular_multiplier, team_1) carry no panel prefix.
        /// </summary>
        public void player_0_hide()
        {
            Log.Info("Sending event player_0 hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }
        /// <summary>
        /// Synchronous-call form of hide for _player_0. With marshal false the hide is sent inline,
        /// and no log line is written.
        /// </summary>
        public void player_0_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event player_0 hide");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            } else {
                _player_0.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }
        /// <summary>
        /// Sends team_0 to _player_0. The node in the field name is fixed, so no parameter here
        /// redirects the event to another player.
        /// </summary>
        public void player_0_team_0()
        {
            Log.Info("Sending event player_0 team_0");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("team_0")));
        }
        public void player_0_team_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event player_0 team_0");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("team_0")));
            } else {
                _player_0.StateMachine.SendEvent(new ParamEvent<String>("team_0"));
            }
        }
        /// <summary>
        /// Sends regular_multiplier to _player_0. The literal differs from panel_multiplier and
        /// panel_minimize_multiplier, which go to other nodes.
        /// </summary>
        public void player_0_regular_multiplier()
        {
            Log.Info("Sending event player_0 regular_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("regular_multiplier")));
        }
        public void player_0_regular_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event player_0 regular_multiplier");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("regular_multiplier")));
            } else {
                _player_0.StateMachine.SendEvent(new ParamEvent<String>("regular_multiplier"));
            }
        }
        /// <summary>
        /// Sends team_1 to _player_0, logging first and then handing the send to MarshalAsync like
        /// the other asynchronous senders.
        /// </summary>
        public void player_0_team_1()
        {
            Log.Info("Sending event player_0 team_1");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<String>("team_1")));
        }
    }
}
