using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Logging;
using Pulse;

namespace Solrivex.Features.Common.UI.Common
{
	/// <summary>
	/// Interface to make some select UI actions (like disable delete button until any item in the list is selected)
	/// </summary>
	public interface ISelectDependantActions
	{
		/// <summary>
		/// Disabled while nothing is selected, enabled once something is.
		/// </summary>
		void DisableActions();

		void EnableActions();
	}

	/// <summary>
	/// Selection state behind the select-all control.
	/// </summary>
	public interface ISelectableScrollModel
	{
		int SelectedModelsCount { get; }

		void SelectAll(bool select);

		bool AreAllModelsSelected();

		bool AreAnyModelsSelected();

		bool HasModels();
	}

	/// <summary>
	/// Make changes select all mechanic
	/// </summary>
	public interface ISelectableScrollMediator
	{
		/// <summary>
		/// Setup and Teardown bracket the mediator's lifetime.
		/// </summary>
		void Setup();

		void Teardown();

		/// <summary>
		/// Syncs the select-all checkbox with the model's selection.
		/// </summary>
		void UpdateSelectAllState();
	}

	/// <summary>
	/// View side of select all. The mediator checks and unchecks it from model state.
	/// </summary>
	public interface ISelectableScrollView
	{
		Game GetGame();

		ISelectableScrollModel SelectableScrollModel { get; }

		event Action SelectAllBtnClicked;

		void HideSelectAll();

		void CheckSelectAll();

		void UncheckSelectAll();
	}
}
