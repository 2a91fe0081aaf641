namespace CustomControl
{
    /// <summary>
    /// Specifies the image alignment.
    /// </summary>
    public enum ImageAlignment
    {
        /// <summary>
        /// Left.
        /// </summary>
        Left,

        /// <summary>
        /// Top.
        /// </summary>
        Top,

        /// <summary>
        /// Center.
        /// </summary>
        Center,

        /// <summary>
        /// Right.
        /// </summary>
        Right,

        /// <summary>
        /// Bottom.
        /// </summary>
        Bottom
    }
}
