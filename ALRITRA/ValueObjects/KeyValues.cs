namespace ALRITRA.ValueObjects
{
    public class KeyValues<T>
    {
        /// <summary>
        /// Key
        /// </summary>
        public T Key { get; set; }

        /// <summary>
        /// Text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// To string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Text as is, so an unset Text makes ToString return null.
            return Text;
        }
    }
}
