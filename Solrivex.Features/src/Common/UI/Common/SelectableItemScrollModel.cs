using System.Collections.Generic;
using System.Linq;
using Pulse.MVC;

namespace Solrivex.Features.Common.UI.Common
{
	/// <summary>
	/// Two-column grid model. For example, 5 models give 3 rows, and the last row has only its left
	/// cell filled.
	/// </summary>
	public class SelectableItemScrollModel<TModel> : UpdatableScrollModelBase<TModel>, ISelectableScrollModel where TModel : SelectableModelBase
	{
		public SelectableItemScrollModel (IList<TModel> models) : base (models)
		{
		}

		public override int RowsCount
		{
			get
			{
				return Models.Count / 2 + Models.Count % 2;
			} 
		}

		public override int ColumnsCount
		{
			get
			{
				return 2;
			}
		}

		
		public override int GetModelIndex (Index index)
		{
			// Row 2, column 1 maps to model 5. The cell can lie past the end, where Data returns
			// null.
			return index.Row * 2 + index.Column;
		}

		public override Index GetIndex (int i)
		{
			return new Index (this, i/2, i % 2);
		}

		protected override void OnModelUpdating(TModel newInstance, TModel oldInstance)
		{
			// Selection survives when a model instance is replaced by its updated copy.
			newInstance.Selected = oldInstance.Selected;
		}

		/// <summary>
		/// This is used to select or deselect all model items  
		/// </summary>
		public virtual void SelectAll(bool select)
		{
			foreach (var model in Models)
			{
				model.Selected = select;
			}
			// Reports the whole grid as changed. With no models RowsCount is 0, so the end index
			// has row -1.
			base.OnDataChanged(new Index (this, 0, 0), new Index (this, RowsCount - 1, ColumnsCount -1), 0);
		}

		/// <summary>
		/// This is used to get the selected state of model items
		/// If there are no items then this returns true
		/// If any of the items are unselected then this returns false
		/// Otherwise this returns true only if all items are selected 
		/// </summary>
		public bool AreAllModelsSelected()
		{
			return Models.Count == 0 || Models.All(model => model.Selected);
		}

		/// <summary>
		/// This is used to check the selected state of model items
		/// If all of the items are selected then this returns true
		/// If none of the items are selected then this return false
		/// If any of the items are selected then this returns true
		/// </summary>
		public bool AreAnyModelsSelected()
		{
			return Models.Count != 0 && Models.Any(model => model.Selected);
		}

		/// <summary>
		/// This is used to check if there are any items in the model list
		/// </summary>
		public bool HasModels()
		{
			return Models != null && Models.Count > 0;
		}

		/// <summary>
		/// Counts through LINQ, so every read walks all models.
		/// </summary>
		public int SelectedModelsCount => Models.Count(m => m.Selected);
	}
}
