/*
 * Connects a selectable scroll view's select-all button to its selection model under a send limit.
 * The limit counts gifts already sent plus current selections against _maxSelectedModels. Setup
 * subscribes the click handler and Teardown unsubscribes it. UpdateModelsRange should run before
 * the handler or UpdateSelectAllState, because both counts start at zero.
 */
using Pulse;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.Inbox.UI.SendGifts
{
	public class SendGiftSelectableScrollMediator : ISelectableScrollMediator
	{
		private readonly ISelectableScrollView _scroll;
		private readonly ISelectDependantActions _selectActions;
		private int _maxSelectedModels;
		private int _currentSendCount;

		public SendGiftSelectableScrollMediator(ISelectableScrollView scroll, ISelectDependantActions selectActions)
		{
			_scroll = scroll;
			_selectActions = selectActions;
		}

		public void UpdateModelsRange(int currentSendCount, int maxSelectedModels)
		{
			_currentSendCount = currentSendCount;
			_maxSelectedModels = maxSelectedModels;
		}

		public void Setup()
		{
			_scroll.SelectAllBtnClicked += SelectAll_Clicked;
		}

		public void Teardown()
		{
			_scroll.SelectAllBtnClicked -= SelectAll_Clicked;
		}

		/// <summary>
		/// As an event handler it is async void, and it switches to the game's context before it
		/// touches the selection model.
		/// </summary>
		private async void SelectAll_Clicked()
		{
			if (_scroll.SelectableScrollModel != null)
			{
				await SwitchContext.To(_scroll.GetGame());

				//скольк отмечено достигло лимита || все отмечены
				var allSelected = _scroll.SelectableScrollModel.AreAllModelsSelected();
				// The click toggles selection: it deselects all when the limit is reached or
				// everything is selected, and selects otherwise. Example: limit 5, 2 already sent
				// and 3 selected gives 5 >= 5, so select is false.
				var select = !(_scroll.SelectableScrollModel.SelectedModelsCount + _currentSendCount >= _maxSelectedModels || allSelected);
				_scroll.SelectableScrollModel.SelectAll(select);
				UpdateSelectAllState();
			}
		}

		public void UpdateSelectAllState()
		{
			if (_scroll.SelectableScrollModel != null)
			{
				if (!_scroll.SelectableScrollModel.HasModels())
				{
					_scroll.HideSelectAll();
				}
				else if (_scroll.SelectableScrollModel.SelectedModelsCount + _currentSendCount >= _maxSelectedModels || _scroll.SelectableScrollModel.AreAllModelsSelected())
				{
					// Checked means nothing more can be selected, either because the limit is
					// reached or because every model is selected.
					_scroll.CheckSelectAll();
				}
				else
				{
					_scroll.UncheckSelectAll();
				}

				var selected = _scroll.SelectableScrollModel.SelectedModelsCount;

				// Actions are enabled only for 1 to (maxSelectedModels - currentSendCount)
				// selections.
				if (selected + _currentSendCount <= _maxSelectedModels && selected > 0)
				{
					_selectActions.EnableActions();
				}
				else
				{
					_selectActions.DisableActions();
				}
			}
		}
	}
}
