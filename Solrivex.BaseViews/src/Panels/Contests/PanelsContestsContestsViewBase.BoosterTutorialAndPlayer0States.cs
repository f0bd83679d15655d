/*
 * Turns named requests into state-machine events: each public method wraps one fixed string in a
 * ParamEvent<string> and sends it to the StateMachine of one element field, such as
 * _tutorialBoosterTop, _panel_minimize or _player_0. Every event has a plain method that logs and
 * then hands the send to ContextMarshaller.MarshalAsync together with Game. Every event except
 * player_0 regular also has a _Sync twin that uses ContextMarshaller.Marshal when marshal is true,
 * its default, and sends directly on the calling thread, without logging, when it is false. No
 * state is kept in these methods; whatever state there is lives in the elements' state machines.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;
namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase : Node
    {
        #region TutorialBoosterTop Commands Sends

        /// <summary>
        /// Method names follow the pattern element, underscore, event string, but only the string
        /// literal below reaches the state machine, so renaming the method changes nothing for the
        /// element and a typo in the literal is not caught here. Because the lambda captures this,
        /// _tutorialBoosterTop is read when the marshalled lambda runs, not at the moment this
        /// method is called.
        /// </summary>
        public void TutorialBoosterTop_toastActivateBooster()
        {
            // The log entry is written on the caller's thread before the hand-off, so it records
            // that the send was requested, not that the state machine accepted the event.
            Log.Info("Sending event TutorialBoosterTop toastActivateBooster");
            // A new ParamEvent<string> is built inside the lambda each time it runs, so no event
            // object is shared between calls or between elements.
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster")));
        }

        /// <summary>
        /// Because marshal defaults to true, a bare call takes the ContextMarshaller.Marshal path;
        /// passing false sends the event directly on whatever thread made the call.
        /// </summary>
        public void TutorialBoosterTop_toastActivateBooster_Sync(bool marshal = true)
        {
            // This flag is the only difference between the two branches: the same event string
            // goes to the same state machine either way.
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop toastActivateBooster");
                // Same lambda and same Game argument as the plain method, but passed to Marshal
                // instead of MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster")));
            }
            else
            {
                // This branch writes no log line, so events sent with marshal false leave no
                // "Sending event" entry, and _tutorialBoosterTop is read at once on the calling
                // thread.
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster"));
            }
        }

        /// <summary>
        /// Same pattern as toastActivateBooster, with the toastWinningTeam string sent to the same
        /// _tutorialBoosterTop state machine.
        /// </summary>
        public void TutorialBoosterTop_toastWinningTeam()
        {
            Log.Info("Sending event TutorialBoosterTop toastWinningTeam");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam")));
        }

        /// <summary>
        /// With marshal true this logs exactly the same text as the plain method, so the log alone
        /// cannot tell which of the two was used.
        /// </summary>
        public void TutorialBoosterTop_toastWinningTeam_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop toastWinningTeam");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam")));
            }
            else
            {
                // Direct send with no log entry; the element field is read here rather than inside
                // a lambda.
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam"));
            }
        }

        /// <summary>
        /// tutorialHide goes to _tutorialBoosterTop, the same machine that receives both toast
        /// events, so all three strings are handled by one state machine.
        /// </summary>
        public void TutorialBoosterTop_tutorialHide()
        {
            Log.Info("Sending event TutorialBoosterTop tutorialHide");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide")));
        }

        /// <summary>
        /// Sync twin of TutorialBoosterTop_tutorialHide; the default marshal value of true routes
        /// it through Marshal.
        /// </summary>
        public void TutorialBoosterTop_tutorialHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop tutorialHide");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide")));
            }
            else
            {
                // Unlogged direct send of tutorialHide on the calling thread.
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide"));
            }
        }

        #endregion

		#region TutorialBoosterTopCloseBtn Commands Sends

        /// <summary>
        /// The close button has its own state machine in _tutorialBoosterTopCloseBtn;
        /// click_sound_play sent here reaches only that element, even though
        /// ContestFeatureTutorialCloseBtn uses the same event name on a different field.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_play()
        {
            Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync twin of the close-button click_sound_play send; marshal true logs and uses Marshal,
        /// false sends directly.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // No log entry is written on this path.
                _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// click_sound_default is a separate string for the same close-button state machine that
        /// receives click_sound_play.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_default()
        {
            Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync twin of TutorialBoosterTopCloseBtn_click_sound_default, following the same marshal
        /// rule as every other _Sync method here.
        /// </summary>
        public void TutorialBoosterTopCloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTopCloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        #endregion

		#region BoosterBtntimerColors Commands Sends

        /// <summary>
        /// The four colour methods in this region differ only in the string sent to
        /// _boosterBtntimerColors: red, yellow, grey and white. No string is checked before
        /// sending, so the state machine is left to handle any event it does not know.
        /// </summary>
        public void BoosterBtntimerColors_red()
        {
            Log.Info("Sending event BoosterBtntimerColors red");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }

        /// <summary>
        /// Sync twin for red; with marshal false the event is sent immediately and unlogged.
        /// </summary>
        public void BoosterBtntimerColors_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtntimerColors red");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
            }
            else
            {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }

        /// <summary>
        /// Sends yellow to the same _boosterBtntimerColors machine as red; nothing here keeps track
        /// of which colour was sent last.
        /// </summary>
        public void BoosterBtntimerColors_yellow()
        {
            Log.Info("Sending event BoosterBtntimerColors yellow");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
        }

        /// <summary>
        /// Sync twin for yellow, with marshal defaulting to true.
        /// </summary>
        public void BoosterBtntimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtntimerColors yellow");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
            }
            else
            {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
            }
        }

        /// <summary>
        /// Sends grey through MarshalAsync, exactly like the other colour events.
        /// </summary>
        public void BoosterBtntimerColors_grey()
        {
            Log.Info("Sending event BoosterBtntimerColors grey");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey")));
        }

        /// <summary>
        /// Sync twin for grey; the log text matches the plain method's.
        /// </summary>
        public void BoosterBtntimerColors_grey_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtntimerColors grey");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey")));
            }
            else
            {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));
            }
        }

        /// <summary>
        /// Sends white, the last of the four colour strings for _boosterBtntimerColors.
        /// </summary>
        public void BoosterBtntimerColors_white()
        {
            Log.Info("Sending event BoosterBtntimerColors white");
            ContextMarshaller.MarshalAsync(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
        }

        /// <summary>
        /// Sync twin for white; marshal false skips both ContextMarshaller and Log.
        /// </summary>
        public void BoosterBtntimerColors_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtntimerColors white");
                ContextMarshaller.Marshal(Game, () => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
            }
            else
            {
                _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
            }
        }

        #endregion

		#region panel_minimize Commands Sends

        /// <summary>
        /// Names in this region repeat panel_minimize because the element field is _panel_minimize
        /// and each event string also starts with panel_minimize, for example the string
        /// panel_minimize_multiplier.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier()
        {
            Log.Info("Sending event panel_minimize panel_minimize_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_multiplier; only the literal string, not the doubled method
        /// name, reaches the state machine.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_multiplier");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier"));
            }
        }

        /// <summary>
        /// Each no_booster variant is a distinct event string for _panel_minimize, here
        /// panel_minimize_multiplier_no_booster, not a flag added to the plain multiplier event.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_multiplier_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_multiplier_no_booster.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_multiplier_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster"));
            }
        }

        /// <summary>
        /// Sends panel_minimize_team_1_no_booster; the team number is part of the literal string,
        /// so there is no team parameter to pass.
        /// </summary>
        public void panel_minimize_panel_minimize_team_1_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_1_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_team_1_no_booster.
        /// </summary>
        public void panel_minimize_panel_minimize_team_1_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_team_1_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster"));
            }
        }

        /// <summary>
        /// Team 0 counterpart of the previous method, differing only in the digit inside the event
        /// string.
        /// </summary>
        public void panel_minimize_panel_minimize_team_0_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_0_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_team_0_no_booster.
        /// </summary>
        public void panel_minimize_panel_minimize_team_0_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_team_0_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster"));
            }
        }

        /// <summary>
        /// Sends panel_minimize_team_1, the form of the team 1 event without the no_booster suffix.
        /// </summary>
        public void panel_minimize_panel_minimize_team_1()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_1");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_team_1.
        /// </summary>
        public void panel_minimize_panel_minimize_team_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_team_1");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1"));
            }
        }

        /// <summary>
        /// Sends panel_minimize_team_0 to _panel_minimize through MarshalAsync.
        /// </summary>
        public void panel_minimize_panel_minimize_team_0()
        {
            Log.Info("Sending event panel_minimize panel_minimize_team_0");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_team_0.
        /// </summary>
        public void panel_minimize_panel_minimize_team_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_team_0");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0"));
            }
        }

        /// <summary>
        /// Sends the bare panel_minimize_no_booster string, which names neither a team nor
        /// multiplier.
        /// </summary>
        public void panel_minimize_panel_minimize_no_booster()
        {
            Log.Info("Sending event panel_minimize panel_minimize_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_no_booster.
        /// </summary>
        public void panel_minimize_panel_minimize_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_no_booster");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster"));
            }
        }

        /// <summary>
        /// Sends panel_minimize_default, the last of the seven _panel_minimize event strings in
        /// this region.
        /// </summary>
        public void panel_minimize_panel_minimize_default()
        {
            Log.Info("Sending event panel_minimize panel_minimize_default");
            ContextMarshaller.MarshalAsync(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default")));
        }

        /// <summary>
        /// Sync twin for panel_minimize_default; marshal false sends it directly and unlogged.
        /// </summary>
        public void panel_minimize_panel_minimize_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_minimize panel_minimize_default");
                ContextMarshaller.Marshal(Game, () => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default")));
            }
            else
            {
                _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default"));
            }
        }

        #endregion

		#region panel_player Commands Sends

        /// <summary>
        /// _panel_player gets four event strings, panel_multiplier, panel_team_1, panel_team_0 and
        /// panel_default, and none of them has a no_booster form.
        /// </summary>
        public void panel_player_panel_multiplier()
        {
            Log.Info("Sending event panel_player panel_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier")));
        }

        /// <summary>
        /// Sync twin for panel_multiplier on _panel_player.
        /// </summary>
        public void panel_player_panel_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_player panel_multiplier");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier")));
            }
            else
            {
                _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier"));
            }
        }

        /// <summary>
        /// Sends panel_team_1 to _panel_player; it is a different string, and a different field,
        /// from panel_minimize_team_1.
        /// </summary>
        public void panel_player_panel_team_1()
        {
            Log.Info("Sending event panel_player panel_team_1");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1")));
        }

        /// <summary>
        /// Sync twin for panel_team_1.
        /// </summary>
        public void panel_player_panel_team_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_player panel_team_1");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1")));
            }
            else
            {
                _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1"));
            }
        }

        /// <summary>
        /// Sends panel_team_0 to _panel_player.
        /// </summary>
        public void panel_player_panel_team_0()
        {
            Log.Info("Sending event panel_player panel_team_0");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0")));
        }

        /// <summary>
        /// Sync twin for panel_team_0.
        /// </summary>
        public void panel_player_panel_team_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_player panel_team_0");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0")));
            }
            else
            {
                _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0"));
            }
        }

        /// <summary>
        /// Sends panel_default to _panel_player through MarshalAsync.
        /// </summary>
        public void panel_player_panel_default()
        {
            Log.Info("Sending event panel_player panel_default");
            ContextMarshaller.MarshalAsync(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
        }

        /// <summary>
        /// Sync twin for panel_default.
        /// </summary>
        public void panel_player_panel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panel_player panel_default");
                ContextMarshaller.Marshal(Game, () => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
            }
            else
            {
                _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
            }
        }

        #endregion

		#region ContestFeatureTutorial Commands Sends

        /// <summary>
        /// Show and hide for the contest feature tutorial are two separate strings sent to
        /// _contestFeatureTutorial; nothing here records whether it is showing, so calling show
        /// twice sends the event twice.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialShow()
        {
            Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialShow");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow")));
        }

        /// <summary>
        /// Sync twin for ContestFeatureTutorialShow.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialShow");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow")));
            }
            else
            {
                _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow"));
            }
        }

        /// <summary>
        /// Sends ContestFeatureTutorialHide; like every method here it returns right after the
        /// hand-off and gives the caller no result.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialHide()
        {
            Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialHide");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide")));
        }

        /// <summary>
        /// Sync twin for ContestFeatureTutorialHide.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialHide");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide")));
            }
            else
            {
                _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide"));
            }
        }

        #endregion

		#region ContestFeatureTutorialCloseBtn Commands Sends

        /// <summary>
        /// Uses the same two click-sound strings as the booster tutorial's close button, but sends
        /// them to _contestFeatureTutorialCloseBtn instead.
        /// </summary>
        public void ContestFeatureTutorialCloseBtn_click_sound_play()
        {
            Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync twin for this close button's click_sound_play.
        /// </summary>
        public void ContestFeatureTutorialCloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends click_sound_default to _contestFeatureTutorialCloseBtn.
        /// </summary>
        public void ContestFeatureTutorialCloseBtn_click_sound_default()
        {
            Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync twin for click_sound_default on the contest feature tutorial's close button.
        /// </summary>
        public void ContestFeatureTutorialCloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestFeatureTutorialCloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        #endregion

		#region player_0 Commands Sends

        /// <summary>
        /// The player_0 region sends hide, team_0, regular_multiplier, team_1 and regular, all to
        /// the single field _player_0.
        /// </summary>
        public void player_0_hide()
        {
            Log.Info("Sending event player_0 hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Sync twin for player_0 hide.
        /// </summary>
        public void player_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event player_0 hide");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _player_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends team_0 to _player_0; the short name differs from the panel_team_0 string used by
        /// _panel_player.
        /// </summary>
        public void player_0_team_0()
        {
            Log.Info("Sending event player_0 team_0");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0")));
        }

        /// <summary>
        /// Sync twin for player_0 team_0.
        /// </summary>
        public void player_0_team_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event player_0 team_0");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0")));
            }
            else
            {
                _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
            }
        }

        /// <summary>
        /// Sends regular_multiplier, a string separate from the bare regular event further down.
        /// </summary>
        public void player_0_regular_multiplier()
        {
            Log.Info("Sending event player_0 regular_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier")));
        }

        /// <summary>
        /// Sync twin for regular_multiplier.
        /// </summary>
        public void player_0_regular_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event player_0 regular_multiplier");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier")));
            }
            else
            {
                _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
            }
        }

        /// <summary>
        /// Sends team_1 to _player_0.
        /// </summary>
        public void player_0_team_1()
        {
            Log.Info("Sending event player_0 team_1");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1")));
        }

        /// <summary>
        /// Sync twin for player_0 team_1.
        /// </summary>
        public void player_0_team_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event player_0 team_1");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1")));
            }
            else
            {
                _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
            }
        }

        /// <summary>
        /// regular is the one event in this file with no _Sync twin, so this MarshalAsync form is
        /// its only sender here.
        /// </summary>
        public void player_0_regular()
        {
            Log.Info("Sending event player_0 regular");
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        #endregion
    }
}
