namespace GoogleMobileAds
{
    /// <summary>
    /// A delegate type for handling events fired when an ad request successfully
    /// loads.
    /// </summary>
    public delegate void EventHandlerAdLoaded();

    /// <summary>
    /// A delegate type for handling events fired when an ad request fails to load.
    /// </summary>
    public delegate void EventHandlerFailedToLoad(string message);

    /// <summary>
    /// A delegate type for handling events fired when you open the ad.
    /// </summary>
    public delegate void EventHandlerAdOpened();

    /// <summary>
    /// A delegate type for handling events fired when you close the ad.
    /// </summary>
    public delegate void EventHandlerAdClosed();

    /// <summary>
    /// A delegate type for handling events fired when the ad will close.
    /// </summary>
    public delegate void EventHandlerAdClosing();

    /// <summary>
    /// A delegate type for handling events fired when the user leaves the app.
    /// </summary>
    public delegate void EventHandlerAdLeftApplication();
}
