/*
 * Endless enumerator that yields random elements from a list, picking with replacement on each
 * step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MinigameEngine.Utils
{
    class RandomEnumerator<T> : IEnumerator<T>
    {
        #region Private Variables
        private readonly List<T> _elements;
        private readonly Random _random;
        #endregion

        #region ctor
        public RandomEnumerator(List<T> elements)
        {
            _random = new Random();
            _elements = elements;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Holds default(T) until the first MoveNext.
        /// </summary>
        public T Current { get; private set; }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
        #endregion

        #region Public Methods
        public bool MoveNext()
        {
            // An empty list makes Next return 0, and indexing it then throws.
            Current = _elements[_random.Next(_elements.Count)];
            // Always true, so a foreach over this enumerator never ends by itself.
            return true;
        }

        /// <summary>
        /// No state to rewind; each step is independent.
        /// </summary>
        public void Reset() { }

        public void Dispose() { }
        #endregion
    }
}
