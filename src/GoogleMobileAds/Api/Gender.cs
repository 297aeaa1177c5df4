namespace GoogleMobileAds.Api
{
    /// <summary>
    /// User gender constants.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender is Male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gender is Female.
        /// </summary>
        Female = 2
    }
}
