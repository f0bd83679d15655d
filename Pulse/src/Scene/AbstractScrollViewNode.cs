using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Pulse.Scene
{
	/// <summary>
	/// Visual index.
	/// </summary>
	public struct VisualIndex
	{
		/// <summary>
		/// The index.
		/// </summary>
		public Index Index;

		/// <summary>
		/// Rectangulare visual area.
		/// Could be a whole item, or just part of it. This depends on subclass implementation.
		/// </summary>
		public RectangleF VisualRect;

		/// <summary>
		/// Create a new instance of <see cref="VisualIndex"/>.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="rect">Rectangulare visual area.</param>
		public VisualIndex(Index index, RectangleF rect)
		{
			Index = index;
			VisualRect = rect;
		}
	}

	/// <summary>
	/// AbstractScrollViewNode bridges classical node with DataModel-DataViewBinding pair.
	/// </summary>
	public abstract class AbstractScrollViewNode : ScrollNode
	{
		/// <summary>
		/// Current data model.
		/// </summary>
		protected AbstractModel Model;

		/// <summary>
		/// Size mode of content.
		/// </summary>
		protected SizeMode sizeMode;

		/// <summary>
		/// Items shown after the last update. _tempList collects the next set, and the two lists
		/// are swapped at the end of each update to avoid allocating.
		/// </summary>
		private LinkedList<ScrollItemContext> _currentList;
		private LinkedList<ScrollItemContext> _tempList;

		private IDataViewBinding _binding;

		/// <summary>
		/// Called when user touches an item.
		/// </summary>
		public event Action<Index> IndexTouch;

		/// <summary>
		/// Called when user untouched an item.
		/// </summary>
		public event Action<Index> IndexTouchUp;

		/// <summary>
		/// Returns virtually visible indexes.
		/// This is the main function and is the heart of an AbstractScrollViewNode subclass.
		/// </summary>
		/// <returns>List of virtually visible indexes.</returns>
		public abstract List<VisualIndex> VisibleIndexes();

		/// <summary>
		/// Return rectangulare content area for index.
		/// </summary>
		/// <param name="index">The index.</param>
		public abstract RectangleF VisualRect(Index index);

		/// <summary>
		/// Called before items were updated;
		/// </summary>
		protected abstract void BeginUpdateContent();

		/// <summary>
		/// Called after items were updated;
		/// </summary>
		protected abstract void EndUpdateContent();

		/// <summary>
		/// Called before item is displayed. 
		/// </summary>
		protected abstract void UpdateGeometry();

		/// <summary>
		/// Called before item is displayed when size mode is <see cref="Pulse.Scene.SizeMode.Keep" />.
		/// </summary>
		/// <param name="size">Item size.</param>
		/// <param name="index">Item index.</param>
		protected abstract void SetContentSize(Size size, Index index);

		/// <summary>
		/// Creates a new instance of <see cref="AbstractScrollViewNode"/>.
		/// </summary>
		/// <param name="game">Current game.</param>
		/// <param name="binding">Binding to be used.</param>
		protected AbstractScrollViewNode(Game game, IDataViewBinding binding)
			: base(game, Size.Empty)
		{
			Binding = binding;

			_currentList = new LinkedList<ScrollItemContext>();
			_tempList = new LinkedList<ScrollItemContext>();

			// Every scroll rebuilds the visible items and repositions them.
			Scroll += offset => UpdateContent(true);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			UpdateGeometry();
			UpdateContent(true);
		}

		protected override void OnDeinitialize()
		{
			FlushCache();
			if (Binding != null) Binding.Deinitialize();
			base.OnDeinitialize();
		}

		[PublicAPI]
		public void AddContent(IScrollItem itemView)
		{
			if (itemView != null)
			{
				for (int i = 0; i < itemView.Views.Count; i++)
				{
					var node = itemView.Views[i];
					ContentView.AddChild(node);
				}
			}
		}

		[PublicAPI]
		public void RemoveContent(IScrollItem itemView, ComponentRemoveMode mode)
		{
			if (itemView != null)
			{
				for (int i = 0; i < itemView.Views.Count; i++)
				{
					var node = itemView.Views[i];
					ContentView.RemoveChild(node, mode);
				}
			}
		}

		/// <summary>
		/// Size mode.
		/// </summary>
		public SizeMode SizeMode
		{
			get { return sizeMode; }
			set
			{
				if (sizeMode == value) return;
				sizeMode = value;
				if (IsInitialized)
				{
					UpdateGeometry();
					UpdateContent(true);
				}
			}
		}

		/// <summary>
		/// Model.
		/// </summary>
		public virtual AbstractModel DataModel
		{
			get { return Model; }
			set
			{
				if (Model != null)
				{
					Model.DataChanged -= OnModelChanged;
				}
				Model = value;
				if (Model != null)
				{
					Model.DataChanged += OnModelChanged;
				}
				OnModelChanged();
			}
		}

		/// <summary>
		/// Binding.
		/// </summary>
		public IDataViewBinding Binding
		{
			get { return _binding; }
			set
			{
				if (_binding != null)
				{
					FlushCache();
					_binding.ItemSizeChanged -= OnObjectSizeChanged;
				}
				_binding = value;
				if (_binding != null)
				{
					_binding.ItemSizeChanged += OnObjectSizeChanged;
				}
				OnBindingChanged();
			}
		}

		/// <summary>
		/// Reconciles the visible items. Existing contexts are matched by index and moved into the
		/// new list; missing ones are created through the binding. Whatever is left in the old list
		/// is no longer visible and goes back to the binding's cache.
		/// </summary>
		protected void UpdateContent(bool setNewPositions)
		{
			if (DataModel == null || Binding == null) return;
			BeginUpdateContent();

			var visibleIndexes = VisibleIndexes();
			int vcount = visibleIndexes.Count;
			for (int i = 0; i < vcount; i++)
			{
				var index = visibleIndexes[i];
				
				LinkedListNode<ScrollItemContext> item = null;
				// A linear search per visible index, so the cost grows with visible count times
				// current count.
				for (item = _currentList.First; item != null; item = item.Next)
				{
					if (item.Value.Index == index.Index)
					{
						break;
					}
				}
				ScrollItemContext itemContext;
				if (item == null)
				{
					var itemIndex = index.Index;
					itemContext = Binding.CreateItemContext(itemIndex, DataModel.Data(itemIndex));
					// The binding may return a context without a scroll item; that context is
					// still tracked so its index is not recreated on every update.
					if (itemContext.ScrollItem != null)
					{
						itemContext.SetOrder(Model.OrderRole(itemIndex));
						var views = itemContext.ScrollItem.Views;
						for (int j = 0; j < views.Count; j++)
						{
							var node = views[j];
							node.TransformModel.Position = new Vector2D(index.VisualRect.X, index.VisualRect.Y);
						}
						// In Keep mode the item's own size is reported so the subclass can lay out
						// around it.
						if (sizeMode == SizeMode.Keep)
						{
							var size = itemContext.ScrollItem.ItemSize;
							SetContentSize(size, itemIndex);
						}
						AddContent(itemContext.ScrollItem);
					}
				}
				else
				{
					itemContext = item.Value;
					// With setNewPositions false, existing items keep their positions and only new
					// ones are placed.
					if (itemContext.ScrollItem != null & setNewPositions)
					{
						var views = itemContext.ScrollItem.Views;
						for (int j = 0; j < views.Count; j++)
						{
							var node = views[j];
							node.TransformModel.Position = new Vector2D(index.VisualRect.X, index.VisualRect.Y);
						}
					}
					// Removing the matched item leaves only items that have gone out of view for
					// FlushCache to recycle.
					_currentList.Remove(item);
				}
				_tempList.AddLast(itemContext);
			}
			// FlushCache uses Binding, which the early return above guarantees is set.
			FlushCache();
			var swap = _tempList;
			_tempList = _currentList;
			_currentList = swap;
			EndUpdateContent();
		}

		protected void OnObjectSizeChanged(IScrollItem so, Size size)
		{
			LinkedListNode<ScrollItemContext> item = null;
			for (item = _currentList.First; item != null; item = item.Next)
			{
				IScrollItem si = item.Value.ScrollItem;
				if (si != null && si.Equals(so))
				{
					BeginUpdateContent();
					SetContentSize(size, item.Value.Index);
					EndUpdateContent();
					return;
				}
			}
		}

		protected virtual void OnModelChanged(Index leftTop, Index rightBottom, int role)
		{
			// Changes before initialization are ignored; OnInitialize builds the content anyway.
			if (!IsInitialized) return;

			if (!leftTop.IsValid || !rightBottom.IsValid) return;

			// Only ranges within a single model, and only the current one, are applied.
			if (leftTop.Model != rightBottom.Model || leftTop.Model != DataModel) return;

			LinkedListNode<ScrollItemContext> item = null;
			var toRemove = new List<LinkedListNode<ScrollItemContext>>();
			for (item = _currentList.First; item != null; item = item.Next)
			{
				var index = item.Value.Index;
				var itemContext = item.Value;
				var so = itemContext.ScrollItem;
				if (index.Column >= leftTop.Column &&
					index.Column <= rightBottom.Column &&
					index.Row >= leftTop.Row &&
					index.Row <= rightBottom.Row)
				{
					// When the binding cannot update an item in place, the item is recycled and
					// dropped. UpdateContent below then recreates it for that index.
					if (so == null || !Binding.SetData(index, so, DataModel.Data(index), role))
					{
						Binding.CacheItemContext(itemContext);
						RemoveContent(so, ComponentRemoveMode.Remove);
						toRemove.Add(item);
					}
					else
					{
						if (sizeMode == SizeMode.Keep)
						{
							var size = so.ItemSize;
							SetContentSize(size, index);
						}
					}
				}
			}
			var count = toRemove.Count;
			// Removal waits until the loop ends so the list is not changed while it is being
			// walked.
			for (int i = 0; i < count; i++) _currentList.Remove(toRemove[i]);
			UpdateContent(false);
		}

		protected virtual void DoIndexTouch(Index index)
		{
			if (IndexTouch != null) IndexTouch(index);
		}

		protected virtual void DoIndexTouchUp(Index index)
		{
			if (IndexTouchUp != null) IndexTouchUp(index);
		}

		protected virtual void OnBindingChanged()
		{
			if (IsInitialized)
			{
				UpdateGeometry();
				UpdateContent(true);
			}
		}

		protected virtual void OnModelChanged()
		{
			if (IsInitialized)
			{
				// The whole cache is flushed because old items belong to the previous model's
				// indexes.
				FlushCache();
				UpdateGeometry();
				UpdateContent(true);
			}
		}

		/// <summary>
		/// Takes every current item off the content view and returns its context to the binding for
		/// reuse. Needs a non-null Binding whenever the list is non-empty.
		/// </summary>
		private void FlushCache()
		{
			LinkedListNode<ScrollItemContext> item = null;
			for (item = _currentList.First; item != null; item = item.Next)
			{
				var itemContext = item.Value;
				RemoveContent(itemContext.ScrollItem, ComponentRemoveMode.Remove);
				Binding.CacheItemContext(itemContext);
			}
			_currentList.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_binding != null) _binding.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
