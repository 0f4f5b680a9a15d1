using System.Collections.Generic;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Keeps spare objects so that actors made often during play are reused rather than newed.
    /// </summary>
    public class Pool<T> where T : new()
    {
        Stack<T> items;

        public Pool(int size)
        {
            items = new Stack<T>(size);
            for (int i = 0; i < size; i++)
                items.Push(new T());
        }

        /// <summary>
        /// Hands out a spare object, or a new one when the pool has run dry.
        /// </summary>
        public T Fetch()
        {
            return items.Count > 0 ? items.Pop() : new T();
        }

        public void Return(T item)
        {
            items.Push(item);
        }
    }
}
