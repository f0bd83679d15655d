/*
 * Runs a footer control that opens a panel of volatility-level buttons. Touching the toggle button
 * shows the panel and adds an outside-click filter to the scene root. The panel closes and the
 * filter is removed after a tap outside it, a level choice, a second toggle touch or the back key.
 * A level choice goes to Controller.SetVolatility. The toggle button's look comes from state names
 * built from the level number, using "up" or "dis" according to _isEnabled.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
	internal class ChangeVolatilityView : BaseSlotView<ChangeVolatilityController>, IBackHandler, IDisposable
	{
		/// <summary>
		/// Each format takes the level number; for level 3 they give the button id
		/// "VolatilityBtn_Level3" and the state events "up_level3" and "dis_level3".
		/// </summary>
		private const string VolatilityButtonIdFormat = "VolatilityBtn_Level{0}";
		private const string VolatilityButtonUpStateFormat = "up_level{0}";
		private const string VolatilityButtonDisStateFormat = "dis_level{0}";

		private readonly Node _parentNode;
		private readonly ButtonNode _showPanelBtn;
		private readonly Node _volatilityPanel;

		/// <summary>
		/// Filter registered on the scene root while the panel is open; it is null when none is
		/// registered, and OnShowPanelTouch checks this.
		/// </summary>
		private ClickedOutsideEventFilter _eventFilter;

		private bool _isEnabled;

		/// <summary>
		/// True while the panel's state machine has an active state with id "show", the event that
		/// ShowPanel sends.
		/// </summary>
		public bool IsPanelShowing => _volatilityPanel.StateMachine.GetActiveStates().Any(s => s.Id == "show");
		public bool IsEnabled => _isEnabled;

		public ChangeVolatilityView(Node parentNode) : base(parentNode)
		{
			_parentNode = parentNode;
			_showPanelBtn = parentNode.FindById<ButtonNode>("VolatilityBtn");
			_showPanelBtn.TouchEvent += OnShowPanelTouch;
			_volatilityPanel = parentNode.FindById<Node>("VolatilityPanel");
		}

		public ButtonNode GetVolatilityButton(int volatility)
		{
			return _parentNode.FindById<ButtonNode>(string.Format(VolatilityButtonIdFormat, volatility));
		}

		/// <summary>
		/// Each call adds another handler, so subscribing one level twice makes one click set the
		/// volatility twice. A level with no matching button is skipped.
		/// </summary>
		public void SubscribeToVolatilityButtonClicked(int volatility)
		{
			ButtonNode btn = GetVolatilityButton(volatility);
			if (btn is not null)
			{
				btn.Clicked += () =>
				{
					Controller.SetVolatility(volatility);
					// Choosing a level also hides the panel and removes the outside-click filter.
					OnClickedOutsideVolatilityPanel();
				};
			}
		}

		public void EnableButton(int volatility)
		{
			_showPanelBtn.StateMachine.SendEvent(new ParamEvent<string>(string.Format(VolatilityButtonUpStateFormat, volatility)));
			_showPanelBtn.IsTouchable = true;
		}

		/// <summary>
		/// These set touchability as well as the state, but they leave _isEnabled unchanged.
		/// </summary>
		public void DisableButton(int volatility)
		{
			_showPanelBtn.StateMachine.SendEvent(new ParamEvent<string>(string.Format(VolatilityButtonDisStateFormat, volatility)));
			_showPanelBtn.IsTouchable = false;
		}

		public void UpdateVolatility(int volatility)
		{
			// The state name follows _isEnabled, which only Enable and Disable set; after Disable,
			// level 2 sends "dis_level2".
			string paramEvent = string.Format(IsEnabled ? VolatilityButtonUpStateFormat : VolatilityButtonDisStateFormat, volatility);
			_showPanelBtn.StateMachine.SendEvent(new ParamEvent<string>(paramEvent));
		}

		private void ShowPanel()
		{
			_volatilityPanel.StateMachine.SendEvent(new ParamEvent<string>("show"));
			_volatilityPanel.IsTouchable = true;
		}

		private void HidePanel()
		{
			_volatilityPanel.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			_volatilityPanel.IsTouchable = false;
		}

		public void Enable()
		{
			_showPanelBtn.Active = _showPanelBtn.Visible = true;
			_volatilityPanel.Active = _volatilityPanel.Visible = true;

			_isEnabled = true;
		}

		public void Disable()
		{
			_showPanelBtn.Active = _showPanelBtn.Visible = false;
			_volatilityPanel.Active = _volatilityPanel.Visible = false;

			_isEnabled = false;
		}

		/// <summary>
		/// Only a touch release counts. A touch while the panel is showing closes it instead of
		/// opening it again.
		/// </summary>
		private void OnShowPanelTouch(Node sender, AbstractTouchEvent e)
		{
			if (e is not UpEvent)
				return;

			if (IsPanelShowing)
			{
				OnClickedOutsideVolatilityPanel();
				return;
			}

			ShowPanel();
			// If a filter is still registered when the panel opens, it is removed and the call
			// ends without adding a new one.
			if (_eventFilter is not null)
			{
				UnregisterOutsideClickListener();
				return;
			}

			RegisterOutsideClickListener(OnClickedOutsideVolatilityPanel, _volatilityPanel);
		}

		private void OnClickedOutsideVolatilityPanel()
		{
			HidePanel();
			UnregisterOutsideClickListener();
		}

		/// <summary>
		/// The filter goes on the root's EventFilters so it sees touches anywhere in the scene; the
		/// given nodes mark the area that counts as inside.
		/// </summary>
		private void RegisterOutsideClickListener(Action clickedOutsideHandler, params Node[] nodes)
		{
			_eventFilter = new ClickedOutsideEventFilter(clickedOutsideHandler, nodes);
			BaseNode root = _parentNode.GetRoot();
			root.EventFilters.Add(_eventFilter);
		}

		private void UnregisterOutsideClickListener()
		{
			BaseNode root = _parentNode.GetRoot();
			root.EventFilters.Remove(_eventFilter);
			_eventFilter = null;
		}

		/// <summary>
		/// Always reports the back key as handled, even when the panel was already closed.
		/// </summary>
		public bool HandleBackKey()
		{
			if (IsPanelShowing)
			{
				OnClickedOutsideVolatilityPanel();
			}
			return true;
		}

		public void Dispose()
		{
			_showPanelBtn.TouchEvent -= OnShowPanelTouch;
		}
	}
}
