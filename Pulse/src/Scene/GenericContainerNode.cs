using System;
using System.Collections.Generic;
using System.Linq;

namespace Pulse.Scene
{
	/// <summary>
	/// Size of one row or column, and how it may resize.
	/// </summary>
	public struct SizeInfo
	{
		public int Size;
		public ResizeMode ResizeMode;

		public SizeInfo(int size, ResizeMode mode)
		{
			Size = size;
			ResizeMode = mode;
		}
	}

	/// <summary>
	/// Ordered list of element sizes along one axis; offsets are running sums of the sizes.
	/// </summary>
	public class Section
	{
		private readonly List<SizeInfo> _elementsSizes;
		private int _count;

		private int _defaultSize;

		public Section()
		{
			_count = 0;
			_elementsSizes = new List<SizeInfo>();
        }

		/// <summary>
		/// Only the count is reset; the stored sizes remain until Count trims or Reset overwrites
		/// them.
		/// </summary>
		public void Clear()
		{
			_count = 0;
		}

		/// <summary>
		/// The resize mode given to new elements in the section
		/// </summary>
		public ResizeMode DefaultResizeMode { get; set; }

        /// <summary>
        /// Out-of-range indexes report Fixed.
        /// </summary>
        public ResizeMode GetResizeMode(int element)
        {
            var E = ResizeMode.Fixed;

            if (element >= 0 && element < _count)
                E = _elementsSizes[element].ResizeMode;

            return E;
        }

        public void SetResizeMode(int element, ResizeMode mode)
        {
            if (element >= 0)
            {
                // Setting beyond the end grows the section with default entries first, so the
                // index is valid.
                if (element >= _count) Count = element + 1;
                _elementsSizes[element] = new SizeInfo(_elementsSizes[element].Size, mode);
            }
        }

        /// <summary>
		/// Return the number of element in the section
		/// </summary>
		public int Count
		{
			get { return _count; }
			set
			{
				if (value >= 0)
				{
					_count = value;
					// Growing fills with the current default size and mode; shrinking drops the
					// trailing entries.
					if (_count > _elementsSizes.Count)
					{
						for (int I = _count - _elementsSizes.Count, i = 0; i < I; ++i)
							_elementsSizes.Add(new SizeInfo(_defaultSize, DefaultResizeMode));
					} else if (_count < _elementsSizes.Count)
						_elementsSizes.RemoveRange(_count, _elementsSizes.Count - _count);
				}
			}
		}

        public void Reset()
        {
            // Only the live elements are reset.
            for (int i = 0; i < _count; ++i)
            {
                _elementsSizes[i] = new SizeInfo(_defaultSize, DefaultResizeMode);
            }
        }

		/// <summary>
		///	Insert an element to the section
		/// </summary>
		/// <param name="element">the first index element to insert after</param>
		/// <param name="elementsCount">the number of element to insert</param>
		public void Insert(int element, int elementsCount)
		{
			// element may equal Count to append. Inserting one at a time keeps each new entry at
			// the same index, before the old one. A count of zero or less does nothing.
			if (element >= 0 && element <= _count)
			{
				for (int i = 0; i < elementsCount; ++i)
				{
					SizeInfo elemSize = new SizeInfo(_defaultSize, DefaultResizeMode);

					_elementsSizes.Insert(element, elemSize);
					_count += 1;
				}
			}
		}

		/// <summary>
		/// Remove an element to the section
		/// </summary>
		/// <param name="element">the first index element to remove after</param>
		/// <param name="elementsCount">the number of element to remove</param>
		public void Remove(int element, int elementsCount)
		{
			if (element >= 0 && element < _count)
			{
				// Clamps the count so removal never runs past the end.
				if (element + elementsCount > _count) elementsCount = _count - element;
				_elementsSizes.RemoveRange(element, elementsCount);
				_count -= elementsCount;
			}
		}

		/// <summary>
		/// Return the size of the requested component
		/// </summary>
		/// <param name="element">element to return the size</param>
		public int GetSize(int element)
		{
			int E = 0;
			if (element >= 0 && element < _count)
			{
				E = _elementsSizes[element].Size;
			}
			return E;
		}

        public void SetSize(int element, int size)
        {
            if (element >= 0)
            {
                if (element >= _count) Count = element + 1;
                _elementsSizes[element] = new SizeInfo(size, _elementsSizes[element].ResizeMode);
            }
        }

		/// <summary>
		/// The size given to new elements in the section
		/// </summary>
		public int DefaultSize
		{
			get { return _defaultSize; }
			set
			{
				// Zero or negative values are ignored, so existing entries keep their earlier
				// defaults.
				if (value > 0)
					_defaultSize = value;
			}
		}

		/// <summary>
		/// Find an element of the given offset
		/// </summary>
		/// <param name="offset">offset of the element</param>
		/// <returns>element index</returns>
		public int Element(int offset)
		{
			if (offset < 0 || _count < 1)
				return -1;
			var archEl = 0;
			for (int el = 0; el < _count; el++)
			{
				SizeInfo sizeInf = _elementsSizes[el];
				int size = sizeInf.Size;
				// Both ends are inclusive, so a shared boundary belongs to the earlier element.
				// With sizes 10 and 20, offset 10 maps to element 0 and offset 31 maps to Count.
				if (archEl <= offset && archEl + size >= offset)
					return el;
				archEl += size;
			}
			return _count;
		}

		/// <summary>
		/// Return the offset of the given element
		/// </summary>
		/// <param name="element">the element to find offset of</param>
		/// <returns>element offset</returns>
		public int Offset(int element)
		{
			// -1 marks an invalid index. The sum covers only the elements before it, so element 0
			// is at 0.
			int archEl = -1;
			if (element >= 0 && element < _count)
			{
				int len = 0;
				for (int el = 0; el < element; el++)
				{
					SizeInfo sizeInf = _elementsSizes[el];
					len += sizeInf.Size;
				}
				archEl = len;
			}
			return archEl;
		}

		/// <summary>
		/// Return the length o the whole section
		/// </summary>
		/// <returns></returns>
		public int Length()
		{
			// Linear in Count; it equals Offset(Count - 1) plus the last size.
			int L = 0;
			for (int el = 0; el < _count; ++el)
			{
				SizeInfo E = _elementsSizes[el];
				L += E.Size;
			}
			return L;
		}
	}
}
