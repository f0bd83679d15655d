/*
 * Produces an endless random sequence from a template list in which no value follows an equal
 * value. MoveNext draws from a pool of unused items, removing each pick, and refills the pool from
 * the full template once it is empty or holds only copies of the current value. Example with A, B,
 * C: picks B, then A, then C; the pool is now empty, so it refills, and the next pick is A or B.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Bonus.Utils
{
    public class UniqueEnumerator<T> : IEnumerator<T>
    {
        private readonly Random _random = new Random();

        /// <summary>
        /// Items not yet drawn in the current cycle; a refill appends to whatever remains.
        /// </summary>
        private readonly List<T> _currentTemplate;
        /// <summary>
        /// Stored by reference, so later changes to the caller's list affect refills.
        /// </summary>
        private readonly List<T> _template;

        public UniqueEnumerator(List<T> template)
        {
            if (template.Count < 2)
            {
                throw new ArgumentException("Template must have at least 2 elements");
            }

            _template = template;
            _currentTemplate = new List<T>(template.Count);
        }

        /// <summary>
        /// Returns the live pool, not a copy.
        /// </summary>
        public List<T> UnusedItems()
        {
            return _currentTemplate;
        }

        /// <summary>
        /// Always returns true. Before the first call Current is default(T), so values equal to it,
        /// such as 0 for int, cannot be drawn first.
        /// </summary>
        public bool MoveNext()
        {
            // When every element has been used, or only values equal to Current remain, the cycle
            // refills from the full template.
            if (_currentTemplate.All(item => EqualityComparer<T>.Default.Equals(item, Current)))
            {
                _currentTemplate.AddRange(_template);
            }

            T newCurrent;
            do
            {
                var index = _random.Next(_currentTemplate.Count);
                newCurrent = _currentTemplate[index];
            } while (newCurrent.Equals(Current));

            Current = newCurrent;
            _currentTemplate.Remove(Current);
            return true;
        }

        public void Reset()
        {
            // An empty pool makes the next MoveNext refill from the full template.
            _currentTemplate.Clear();
            Current = default(T);
        }

        public T Current { get; private set; }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public void Dispose()
        {
        }
    }
}
