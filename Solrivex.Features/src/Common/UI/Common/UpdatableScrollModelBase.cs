/*
 * Table model over a list of models that maps table indexes to list positions through subclass
 * methods and replaces a model in place by matching Id.
 */
using System;
using System.Collections.Generic;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Features.Common.UI.Common
{
	public abstract class UpdatableScrollModelBase<TModel> : AbstractTableModel, IUpdatableScrollModel
														  where TModel : IModel 
	{
		private readonly IList<TModel> _models;

		public abstract int GetModelIndex (Index index);
		public abstract Index GetIndex (int i);

		protected UpdatableScrollModelBase (IList<TModel> models)
		{
			_models = models;
		}

		public IList<TModel> Models => _models;

		public override object Data (Index index)
		{
			var i = GetModelIndex (index);
			// Positions past the end read as null, such as the empty second cell of an odd last
			// row in the two-column selectable model.
			return i >= Models.Count ? null : (IModel) Models [i];
		}

		public void UpdateModel(TModel model)
		{
			for (int i = 0; i < Models.Count; i++)
			{
				var cur = Models[i];
				// Only the first model with the same Id is replaced, and only its cell is reported
				// as changed; a model with no match is ignored.
				if (cur != null && cur.Id == model.Id)
				{
					OnModelUpdating (model, cur);
					
					Models[i] = model;
					base.OnDataChanged (GetIndex(i), GetIndex(i), 0);
					return;
				}
			}
		}

		protected virtual void OnModelUpdating(TModel newInstance, TModel oldInstance)
		{
		}

		public void UpdateModel(IModel model)
		{
			if (!(model is TModel))
			{
				throw new InvalidOperationException("Wrong newInstance type");
			}

			UpdateModel((TModel)model);
		}

		protected Index GetIndex(TModel model)
		{
			for (var i = 0; i < Models.Count; i++)
			{
				if (Models[i].Id == model.Id)
				{
					return GetIndex (i);
				}
			}

			// Returns the default Index when no model has that Id.
			return default (Index);
		}
	}
}
