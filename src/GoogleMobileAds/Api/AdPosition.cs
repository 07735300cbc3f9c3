namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Position where to place an ad view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad view is placed at top, and centered horizontally.
        /// </summary>
        Top,

        /// <summary>
        /// Ad view is placed at bottom, and centered horizontally.
        /// </summary>
        Bottom,

        /// <summary>
        /// Ad view is placed at top left.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Ad view is placed at top right.
        /// </summary>
        TopRight,

        /// <summary>
        /// Ad view is placed at bottom left.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Ad view is placed at bottom right.
        /// </summary>
        BottomRight
    }
}
