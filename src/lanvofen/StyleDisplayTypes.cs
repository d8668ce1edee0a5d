namespace lanvofen
{
    /// <summary>
    /// Values for applied and computed style display properties:
    /// None, Inline, Block
    /// </summary>
    public class StyleDisplayTypes
    {
        /// <summary>
        /// These are fixed codes 0, 1 and 2, exposed as instance properties, so callers need an
        /// instance.
        /// </summary>
        public int None
        {
            get { return 0; }
        }

        public int Inline
        {
            get { return 1; }
        }

        public int Block
        {
            get { return 2; }
        }

    }
}
