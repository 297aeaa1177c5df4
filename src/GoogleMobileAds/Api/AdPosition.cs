namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This class provides support for the position constants.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Center the new view at the top of its superview.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Center the new view at the bottom of its superview.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Position the new view in the top left corner of its superview.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Position the new view in the top right corner of its superview.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Position the new view in the bottom left corner of its superview.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Position the new view in the bottom right corner of its superview.
        /// </summary>
        BottomRight = 5
    }
}
