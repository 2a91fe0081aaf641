namespace CustomControl
{
    /// <summary>
    /// Specifies the arrow type.
    /// </summary>
    public enum ArrowType
    {
        /// <summary>
        /// Triangle.
        /// </summary>
        Triangle,

        /// <summary>
        /// Chevron.
        /// </summary>
        Chevron
    }
}
