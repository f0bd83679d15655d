/*
 * Drives the profile popup's child nodes by sending named string events to their state machines,
 * and detaches the view's click handlers when it is disposed. Each Set or GoTo method wraps one
 * string literal in a new ParamEvent<string> and passes it to the StateMachine of one child field,
 * such as _modes, _errorMessage or _columns_states. In the code shown, both forms of a pair send
 * the identical event. The senders need their child fields to be assigned before they run. Dispose
 * first logs a trace entry, then removes each Clicked subscription whose button field is non-null,
 * and then hands over to Node's own disposal.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public partial class PopupsProfileProfileViewBase : Node
	{
		/// <summary>
		/// One logger shared by every instance. It is created once when the type initializes and is
		/// named with the class-name string, so entries from all instances of this popup appear
		/// under the same name.
		/// </summary>
		private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileProfileViewBase");

		/// <summary>
		/// Sends "records" to the _modes state machine. Each call builds a fresh
		/// ParamEvent&lt;string&gt;, so nothing is cached between calls. _modes is dereferenced
		/// without a null check, so it must be assigned first, or the call throws
		/// NullReferenceException. As written, the Set and GoTo forms are interchangeable, because
		/// both pass the same string.
		/// </summary>
		private void SetModesRecords() => _modes.StateMachine.SendEvent(new ParamEvent<string>("records"));
		private void GoToModesRecords() => _modes.StateMachine.SendEvent(new ParamEvent<string>("records"));
		/// <summary>
		/// Same pattern for "hide". The literal must match what the _modes machine listens for,
		/// because the compiler cannot check these strings.
		/// </summary>
		private void SetModesHide() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		private void GoToModesHide() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		/// <summary>
		/// vipBenefit is the only event string in this file with an uppercase letter; the others
		/// are lowercase or snake_case. Copy each literal exactly when calling or adding a sender.
		/// </summary>
		private void SetModesVipBenefit() => _modes.StateMachine.SendEvent(new ParamEvent<string>("vipBenefit"));
		private void GoToModesVipBenefit() => _modes.StateMachine.SendEvent(new ParamEvent<string>("vipBenefit"));
		private void SetModesEdit() => _modes.StateMachine.SendEvent(new ParamEvent<string>("edit"));
		private void GoToModesEdit() => _modes.StateMachine.SendEvent(new ParamEvent<string>("edit"));
		private void SetModesProfile() => _modes.StateMachine.SendEvent(new ParamEvent<string>("profile"));
		private void GoToModesProfile() => _modes.StateMachine.SendEvent(new ParamEvent<string>("profile"));
		/// <summary>
		/// _faqBtn receives hover, hide and up. The same field is also detached in Dispose, so it
		/// carries both a state machine and a Clicked event.
		/// </summary>
		private void SetFaqBtnHover() => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
		private void GoToFaqBtnHover() => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
		private void SetFaqBtnHide() => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		private void GoToFaqBtnHide() => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		private void SetFaqBtnUp() => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		private void GoToFaqBtnUp() => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		/// <summary>
		/// _infoTooltips receives a single event here, "empty".
		/// </summary>
		private void SetInfoTooltipsEmpty() => _infoTooltips.StateMachine.SendEvent(new ParamEvent<string>("empty"));
		private void GoToInfoTooltipsEmpty() => _infoTooltips.StateMachine.SendEvent(new ParamEvent<string>("empty"));
		/// <summary>
		/// _errorMessage takes show and hide events for two targets, show_email/hide_email and
		/// show_user_name/hide_user_name, plus "empty". Each string is sent on its own. Any rule
		/// about following a show with a later hide is kept by the callers or by the machine, not
		/// by these methods.
		/// </summary>
		private void SetErrorMessageShowEmail() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_email"));
		private void GoToErrorMessageShowEmail() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_email"));
		private void SetErrorMessageShowUserName() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_user_name"));
		private void GoToErrorMessageShowUserName() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_user_name"));
		private void SetErrorMessageHideUserName() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_user_name"));
		private void GoToErrorMessageHideUserName() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_user_name"));
		private void SetErrorMessageHideEmail() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_email"));
		private void GoToErrorMessageHideEmail() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_email"));
		private void SetErrorMessageEmpty() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("empty"));
		private void GoToErrorMessageEmpty() => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("empty"));
		/// <summary>
		/// _errorUserName takes one of four reason strings: too_long, invalid_chars, offensive_name
		/// or enter_name. Nothing here inspects a name. These methods only forward a reason that
		/// has already been chosen.
		/// </summary>
		private void SetErrorUserNameTooLong() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("too_long"));
		private void GoToErrorUserNameTooLong() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("too_long"));
		private void SetErrorUserNameInvalidChars() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("invalid_chars"));
		private void GoToErrorUserNameInvalidChars() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("invalid_chars"));
		private void SetErrorUserNameOffensiveName() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("offensive_name"));
		private void GoToErrorUserNameOffensiveName() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("offensive_name"));
		private void SetErrorUserNameEnterName() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("enter_name"));
		private void GoToErrorUserNameEnterName() => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("enter_name"));
		/// <summary>
		/// _errorEmail takes email_repeat or correct_email, sent the same way.
		/// </summary>
		private void SetErrorEmailEmailRepeat() => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("email_repeat"));
		private void GoToErrorEmailEmailRepeat() => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("email_repeat"));
		private void SetErrorEmailCorrectEmail() => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("correct_email"));
		private void GoToErrorEmailCorrectEmail() => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("correct_email"));
		/// <summary>
		/// _prevBtn and _nextBtn below each accept "up" and "dis". Both buttons are also detached
		/// in Dispose, so each has a Clicked event as well as a state machine.
		/// </summary>
		private void SetPrevBtnUp() => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		private void GoToPrevBtnUp() => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		private void SetPrevBtnDis() => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		private void GoToPrevBtnDis() => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		private void SetNextBtnDis() => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		private void GoToNextBtnDis() => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		private void SetNextBtnUp() => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		private void GoToNextBtnUp() => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		/// <summary>
		/// _columns_states accepts plain positions position_0 through position_6, plus compound
		/// ones such as position_1_2. For example, GoToColumnsStatesPosition2 builds
		/// ParamEvent&lt;string&gt;("position_2") and hands it to
		/// _columns_states.StateMachine.SendEvent. What happens next is decided by that machine.
		/// </summary>
		private void SetColumnsStatesPosition1() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1"));
		private void GoToColumnsStatesPosition1() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1"));
		private void SetColumnsStatesPosition2() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2"));
		private void GoToColumnsStatesPosition2() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2"));
		private void SetColumnsStatesPosition3() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3"));
		private void GoToColumnsStatesPosition3() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3"));
		private void SetColumnsStatesPosition4() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4"));
		private void GoToColumnsStatesPosition4() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4"));
		private void SetColumnsStatesPosition5() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5"));
		private void GoToColumnsStatesPosition5() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5"));
		/// <summary>
		/// Compound names are separate literals, not built from the plain ones. Every compound
		/// pairs two numbers that differ by one, as in 0_1, 2_1 and 2_3. Every plain position from
		/// 0 to 6 begins at least one compound.
		/// </summary>
		private void SetColumnsStatesPosition0_1() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0_1"));
		private void GoToColumnsStatesPosition0_1() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0_1"));
		private void SetColumnsStatesPosition6() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6"));
		private void GoToColumnsStatesPosition6() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6"));
		private void SetColumnsStatesPosition2_3() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_3"));
		private void GoToColumnsStatesPosition2_3() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_3"));
		private void SetColumnsStatesPosition2_1() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_1"));
		private void GoToColumnsStatesPosition2_1() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_1"));
		private void SetColumnsStatesPosition6_5() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6_5"));
		private void GoToColumnsStatesPosition6_5() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6_5"));
		private void SetColumnsStatesPosition4_5() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_5"));
		private void GoToColumnsStatesPosition4_5() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_5"));
		private void SetColumnsStatesPosition4_3() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_3"));
		private void GoToColumnsStatesPosition4_3() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_3"));
		private void SetColumnsStatesPosition5_4() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_4"));
		private void GoToColumnsStatesPosition5_4() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_4"));
		private void SetColumnsStatesPosition5_6() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_6"));
		private void GoToColumnsStatesPosition5_6() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_6"));
		private void SetColumnsStatesPosition0() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0"));
		private void GoToColumnsStatesPosition0() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0"));
		private void SetColumnsStatesPosition3_4() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_4"));
		private void GoToColumnsStatesPosition3_4() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_4"));
		private void SetColumnsStatesPosition3_2() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_2"));
		private void GoToColumnsStatesPosition3_2() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_2"));
		private void SetColumnsStatesPosition1_2() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_2"));
		private void GoToColumnsStatesPosition1_2() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_2"));
		private void SetColumnsStatesPosition1_0() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_0"));
		private void GoToColumnsStatesPosition1_0() => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_0"));
		/// <summary>
		/// _column_2_states takes two families of strings: golden_tier_0 through golden_tier_8, and
		/// tier_N. The methods are not declared in numeric order, so search by string rather than
		/// by position when looking for one.
		/// </summary>
		private void SetColumn2StatesGoldenTier6() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
		private void GoToColumn2StatesGoldenTier6() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
		private void SetColumn2StatesGoldenTier7() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
		private void GoToColumn2StatesGoldenTier7() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
		private void SetColumn2StatesGoldenTier4() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
		private void GoToColumn2StatesGoldenTier4() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
		private void SetColumn2StatesGoldenTier5() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
		private void GoToColumn2StatesGoldenTier5() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
		private void SetColumn2StatesGoldenTier2() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
		private void GoToColumn2StatesGoldenTier2() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
		private void SetColumn2StatesGoldenTier3() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
		private void GoToColumn2StatesGoldenTier3() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
		private void SetColumn2StatesGoldenTier0() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
		private void GoToColumn2StatesGoldenTier0() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
		private void SetColumn2StatesGoldenTier1() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
		private void GoToColumn2StatesGoldenTier1() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
		private void SetColumn2StatesGoldenTier8() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
		private void GoToColumn2StatesGoldenTier8() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
		/// <summary>
		/// The tier_ family declared here runs from tier_7 down to tier_3, again in descending
		/// order rather than ascending.
		/// </summary>
		private void SetColumn2StatesTier7() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
		private void GoToColumn2StatesTier7() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
		private void SetColumn2StatesTier6() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
		private void GoToColumn2StatesTier6() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
		private void SetColumn2StatesTier5() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
		private void GoToColumn2StatesTier5() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
		private void SetColumn2StatesTier4() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
		private void GoToColumn2StatesTier4() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
		/// <summary>
		/// tier_3 goes to the same _column_2_states machine and follows the same pattern, with a
		/// fresh event built on each call.
		/// </summary>
		private void SetColumn2StatesTier3() => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));

		/// <summary>
		/// Removes this view's click handlers before Node's disposal runs. Each field is
		/// null-checked because -= on a null field throws NullReferenceException, so disposal still
		/// completes when some button fields were never assigned. Each subscription stores a
		/// delegate whose target is this view. Detaching them means a button that outlives the
		/// popup no longer keeps the view reachable or calls into it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The trace entry is written first, with a null exception argument, before any handler
			// is removed.
			Log.Trace("Dispose", null);
			// The handlers are removed whatever the disposing flag is, because no line here tests
			// it. When a new Clicked subscription is added, add a matching line here, or that
			// subscription stays attached.
			if(_faqBtn != null) _faqBtn.Clicked -= OnfaqBtnClicked;;
			if(_closeTTBtn != null) _closeTTBtn.Clicked -= OnCloseTTBtnClicked;;
			if(_infoBTN_11 != null) _infoBTN_11.Clicked -= OninfoBTN_11Clicked;;
			if(_infoBTN_10 != null) _infoBTN_10.Clicked -= OninfoBTN_10Clicked;;
			if(_infoBTN_9 != null) _infoBTN_9.Clicked -= OninfoBTN_9Clicked;;
			if(_infoBTN_8 != null) _infoBTN_8.Clicked -= OninfoBTN_8Clicked;;
			if(_infoBTN_7 != null) _infoBTN_7.Clicked -= OninfoBTN_7Clicked;;
			if(_infoBTN_6 != null) _infoBTN_6.Clicked -= OninfoBTN_6Clicked;;
			if(_infoBTN_5 != null) _infoBTN_5.Clicked -= OninfoBTN_5Clicked;;
			if(_infoBTN_4 != null) _infoBTN_4.Clicked -= OninfoBTN_4Clicked;;
			if(_infoBTN_3 != null) _infoBTN_3.Clicked -= OninfoBTN_3Clicked;;
			if(_infoBTN_2 != null) _infoBTN_2.Clicked -= OninfoBTN_2Clicked;;
			// The lines have no ordering dependency between them. Each one touches only its own
			// field's Clicked event and its own handler.
			if(_confirmBtn != null) _confirmBtn.Clicked -= OnConfirmBtnClicked;;
			if(_infoBTN_1 != null) _infoBTN_1.Clicked -= OninfoBTN_1Clicked;;
			if(_editCountryBtn != null) _editCountryBtn.Clicked -= OnEditCountryBtnClicked;;
			if(_prevBtn != null) _prevBtn.Clicked -= OnPrevBtnClicked;;
			if(_editGenderBtn != null) _editGenderBtn.Clicked -= OnEditGenderBtnClicked;;
			if(_nextBtn != null) _nextBtn.Clicked -= OnNextBtnClicked;;
			if(_editBirthBtn != null) _editBirthBtn.Clicked -= OnEditBirthBtnClicked;;
			if(_termsAndConditionBtn != null) _termsAndConditionBtn.Clicked -= OnTermsAndConditionBtnClicked;;
			if(_privacyPolicyBtn != null) _privacyPolicyBtn.Clicked -= OnPrivacyPolicyBtnClicked;;
			if(_userIdBtn != null) _userIdBtn.Clicked -= OnUserIdBtnClicked;;
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;;
			if(_editBtn != null) _editBtn.Clicked -= OnEditBtnClicked;;
			if(_fBActivityFBConnectBtn != null) _fBActivityFBConnectBtn.Clicked -= OnFBActivityFBConnectBtnClicked;;
			if(_vipTierBtn != null) _vipTierBtn.Clicked -= OnVipTierBtnClicked;;
			if(_recordsBtn != null) _recordsBtn.Clicked -= OnRecordsBtnClicked;;
			if(_profileBtn != null) _profileBtn.Clicked -= OnProfileBtnClicked;;
			if(_changePictureBtn != null) _changePictureBtn.Clicked -= OnchangePictureBtnClicked;;
			if(_panelCelebrateFriendsFBConnectBtn != null) _panelCelebrateFriendsFBConnectBtn.Clicked -= OnPanelCelebrateFriendsFBConnectBtnClicked;;
			// _cFCheckbox is detached through the same Clicked pattern, so it is treated like the
			// buttons around it.
			if(_cFCheckbox != null) _cFCheckbox.Clicked -= OnCFCheckboxClicked;;
			if(_gameBtn_2 != null) _gameBtn_2.Clicked -= OnGameBtn_2Clicked;;
			if(_gameBtn_1 != null) _gameBtn_1.Clicked -= OnGameBtn_1Clicked;;
			if(_gameBtn_0 != null) _gameBtn_0.Clicked -= OnGameBtn_0Clicked;;
			if(_fBInviteBtn != null) _fBInviteBtn.Clicked -= OnFBInviteBtnClicked;;
			if(_gameBtnLP != null) _gameBtnLP.Clicked -= OnGameBtnLPClicked;;
			if(_gameBtn != null) _gameBtn.Clicked -= OnGameBtnClicked;;
			// Called last and unconditionally with the same disposing value, so Node's cleanup
			// runs only after every non-null field's handler has been removed.
			base.Dispose(disposing);
		}
	}
}
