namespace BlinkPresentationTimer
{
    /// <summary>
    /// Fixed number of slots; any index of 0 or more is mapped onto them.
    /// </summary>
    public class CircularBuffer<T>
    {
        private readonly T[] items;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="size">number of slots</param>
        public CircularBuffer(int size)
        {
            items = new T[size];
        }

        /// <summary>
        /// Item in the slot of index modulo the number of slots.
        /// </summary>
        public T this[int index]
        {
            get => items[index % items.Length];
            set => items[index % items.Length] = value;
        }
    }
}
