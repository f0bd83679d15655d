/*
 * Keeps a flat list of components and raises an event on each add and each actual removal.
 * UpdateableCollection and DrawableCollection subscribe to those events and to each component's
 * own state and order events. Any such event only marks them dirty. The next read of Components
 * rebuilds a reused buffer holding the active (or visible) components sorted by update (or draw)
 * order. Callers get that shared buffer together with a count, so reads between changes cost no
 * sorting or allocation.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Components
{
	internal class UpdateableComparer<T> : IComparer<T> where T : IUpdateable
	{
		public int Compare(T x, T y)
		{
			// Orders ascending by UpdateOrder: orders 5 and 2 give 3, so the component with order
			// 2 comes first.
			return x.UpdateOrder - y.UpdateOrder;
		}
	}

	internal class DrawableComparer<T> : IComparer<T> where T : IDrawable
	{
		public int Compare(T x, T y)
		{
			return x.DrawOrder - y.DrawOrder;
		}
	}

	public class ComponentCollection<T> where T : class
	{
		private readonly List<T> _all;

		public ComponentCollection()
		{
			_all = new List<T>();
		}

		public IReadOnlyList<T> All
		{
			get { return _all; }
		}

		/// <summary>
		/// Null is ignored silently, but duplicates are not checked, so adding the same component
		/// twice lists it twice and raises ComponentAdded twice.
		/// </summary>
		public void Add(T component)
		{
			if (component != null)
			{
				_all.Add(component);
				ComponentAdded?.Invoke(component);
			}
		}

		public void Remove(T component, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
		{
			if (component != null)
			{
				// List.Remove drops only the first occurrence, and the event fires only when
				// something was actually removed.
				if (_all.Remove(component))
					ComponentRemoved?.Invoke(component, mode);
			}
		}

		public void RemoveAll(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
		{
			// With no subscriber nothing needs to see each removal, so the list is simply cleared.
			if (ComponentRemoved != null)
			{
				// we need it because Initialize and Deinitialize can change the main collection

				while (_all.Count > 0)
				{
					// Index 0 is re-read on every pass because handlers may add or remove items
					// while the loop runs.
					var component = _all[0];
					_all.Remove(component);
					ComponentRemoved.Invoke(component, mode);
				}
			}
			else _all.Clear();
		}

		public event Action<T> ComponentAdded;
		public event Action<T, ComponentRemoveMode> ComponentRemoved;
	}

	public class UpdateableCollection<T> where T : class, IUpdateable
	{
		private readonly ComponentCollection<T> _collection;
		/// <summary>
		/// A zero-length starting buffer, so the first rebuild with any components allocates a real
		/// one.
		/// </summary>
		private readonly T[] _empty = new T[0];
		private readonly UpdateableComparer<T> _comparer = new UpdateableComparer<T>();

		private T[] _sorted;
		private int _count;
		/// <summary>
		/// Dirty flag set by every add, remove and component state or order change, and cleared by
		/// the Components getter.
		/// </summary>
		private bool _collectionChanged;

		public UpdateableCollection(ComponentCollection<T> collection)
		{
			_sorted = _empty;

			_collection = collection;
			_collection.ComponentAdded += CollectionComponentAdded;
			_collection.ComponentRemoved += CollectionComponentRemoved;
			// Starts dirty so the first read scans whatever the collection already holds.
			_collectionChanged = true;
		}

		private void CollectionComponentRemoved(T arg1, ComponentRemoveMode arg2)
		{
			// Unhooks the removed component so its later state changes no longer mark this view
			// dirty.
			arg1.ActiveChanged -= OnComponentStateChanged;
			arg1.UpdateOrderChanged -= OnComponentStateChanged;
			_collectionChanged = true;
		}

		private void CollectionComponentAdded(T obj)
		{
			obj.ActiveChanged += OnComponentStateChanged;
			obj.UpdateOrderChanged += OnComponentStateChanged;
			_collectionChanged = true;
		}

		private void OnComponentStateChanged(IUpdateable component)
		{
			_collectionChanged = true;
		}

		public Components<T> Components
		{
			get
			{
				// perform lazy sorting and updating if necessary
				if (_collectionChanged)
				{
					// Cleared before rebuilding, so a change raised during the rebuild marks the
					// view dirty for the next read.
					_collectionChanged = false;

					var sortedCount = 0;
					var all = _collection.All;

					if (all.Count > 0)
					{
						// Grows to twice the needed size and never shrinks: 3 components in the
						// empty buffer give 6 slots.
						if (_sorted.Length < all.Count)
							_sorted = new T[all.Count * 2];

						for (int i = 0; i < all.Count; i++)
						{
							var item = all[i];

							if (item.Active)
								_sorted[sortedCount++] = item;
						}

						// Array.Sort is not stable, so components with equal UpdateOrder may come
						// out in any relative order.
						if (sortedCount > 1)
							Array.Sort(_sorted, 0, sortedCount, _comparer);
					}

					// Nulls slots past the new count so dropped components are not kept alive: old
					// count 5 and new count 3 clear slots 4 and 3.
					while (_count > sortedCount)
						_sorted[--_count] = null;

					_count = sortedCount;
				}

				// return components collection
				return new Components<T>
				{
					Collection = _sorted,
					Count = _count
				};
			}
		}
	}

	/// <summary>
	/// Same lazy rebuild as UpdateableCollection, but it keeps only Visible components and sorts
	/// them by DrawOrder.
	/// </summary>
	public class DrawableCollection<T> where T : class, IDrawable
	{
		private readonly ComponentCollection<T> _collection;
		private readonly T[] _empty = new T[0];
		private readonly DrawableComparer<T> _comparer = new DrawableComparer<T>();

		private T[] _sorted;
		private int _count;
		private bool _collectionChanged;

		public DrawableCollection(ComponentCollection<T> collection)
		{
			_sorted = _empty;
			_collection = collection;
			_collection.ComponentAdded += CollectionComponentAdded;
			_collection.ComponentRemoved += CollectionComponentRemoved;
			_collectionChanged = true;
		}

		private void CollectionComponentRemoved(T arg1, ComponentRemoveMode arg2)
		{
			arg1.VisibleChanged -= OnComponentStateChanged;
			arg1.DrawOrderChanged -= OnComponentStateChanged;
			_collectionChanged = true;
		}

		private void CollectionComponentAdded(T obj)
		{
			obj.VisibleChanged += OnComponentStateChanged;
			obj.DrawOrderChanged += OnComponentStateChanged;
			_collectionChanged = true;
		}

		private void OnComponentStateChanged(IDrawable component)
		{
			_collectionChanged = true;
		}

		public Components<T> Components
		{
			get
			{
				// perform lazy sorting if necessary
				if (_collectionChanged)
				{
					_collectionChanged = false;

					var sortedCount = 0;
					var all = _collection.All;

					if (all.Count > 0)
					{
						if (_sorted.Length < all.Count)
							_sorted = new T[all.Count * 2];

						for (int i = 0; i < all.Count; i++)
						{
							var item = all[i];

							if (item.Visible)
								_sorted[sortedCount++] = item;
						}

						if (sortedCount > 1)
							Array.Sort(_sorted, 0, sortedCount, _comparer);
					}

					while (_count > sortedCount)
						_sorted[--_count] = null;

					_count = sortedCount;
				}

				// return components collection
				return new Components<T>
				{
					Collection = _sorted,
					Count = _count
				};
			}
		}
	}
}
