/*
 * Holds unique items in a HashSet and hands out an array copy of them, rebuilt only on the first
 * read after a successful Add or Remove, or after any Clear.
 */
namespace Pulse
{
	public class SetArray<T>:IArrayHolder<T>
	{
		private readonly System.Collections.Generic.HashSet<T> _hash = new System.Collections.Generic.HashSet<T>();
		private bool _dirty;
		private T[] _entities = new T[0];

		public T[] Array
		{
			get
			{
				if(_dirty)
				{
					_entities = new T[_hash.Count];
					_hash.CopyTo(_entities);

					_dirty = false;
				}

				return _entities;
			}
		}

		public bool Add(T entity)
		{
			bool added = _hash.Add(entity);
			// Duplicate adds leave the cached array valid, and so do removes of absent items.
			_dirty |= added;

			return added;
		}

		public bool Remove(T entity)
		{
			bool removed = _hash.Remove(entity);
			_dirty |= removed;

			return removed;
		}

		public void Clear()
		{
			_hash.Clear();
			_dirty = true;
		}
	}
}
