/*
 * Connects a selectable scroll view's select-all button to its model, keeping the button state and
 * the dependent actions in step with the selection. Setup attaches the click handler and Teardown
 * detaches it, so the two are called in pairs.
 */
using Pulse;

namespace Solrivex.Features.Common.UI.Common
{
	public class SelectableScrollMediator : ISelectableScrollMediator
	{
		private readonly ISelectableScrollView _scroll;
		private readonly ISelectDependantActions _selectActions;

		public SelectableScrollMediator(ISelectableScrollView scroll,
			ISelectDependantActions selectActions)
		{
			_scroll = scroll;
			_selectActions = selectActions;
		}
		

		public void Setup()
		{
			_scroll.SelectAllBtnClicked += SelectAll_Clicked;
		}

		public void Teardown()
		{
			_scroll.SelectAllBtnClicked -= SelectAll_Clicked;
		}

		protected async void SelectAll_Clicked()
		{
			if (_scroll.SelectableScrollModel != null)
			{
				await SwitchContext.To (_scroll.GetGame ());
				// Toggles the selection: if every item is selected, all are deselected; otherwise
				// all are selected.
				_scroll.SelectableScrollModel.SelectAll(!_scroll.SelectableScrollModel.AreAllModelsSelected());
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
				else if (_scroll.SelectableScrollModel.AreAllModelsSelected())
				{
					_scroll.CheckSelectAll();
				}
				else
				{
					_scroll.UncheckSelectAll();
				}

				// Actions are enabled when at least one item is selected, and disabled for an
				// empty list.
				if (_scroll.SelectableScrollModel.AreAnyModelsSelected())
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
