using System.Collections.Generic;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A list that can be changed while it is being walked: removals wait in Garbage until
    /// Collect runs, once a frame, after every actor has updated.
    /// </summary>
    public class CollectCollection<T> : List<T>
    {
        GameLogic gameLogic;
        List<T> garbage = new List<T>();

        public CollectCollection(GameLogic gameLogic)
        {
            this.gameLogic = gameLogic;
        }

        public List<T> Garbage
        {
            get { return garbage; }
        }

        public void Collect()
        {
            foreach (T item in garbage)
                Remove(item);
            garbage.Clear();
        }
    }
}
