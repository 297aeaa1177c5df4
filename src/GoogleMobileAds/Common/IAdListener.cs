using System;

// Due to a limitation in mono's util library, providing the aliases below to
// enable partial classes to be included in a unity project.
using int8_t = System.SByte;
using int16_t = System.Int16;
using int32_t = System.Int32;
using int64_t = System.Int64;
using uint8_t = System.Byte;
using uint16_t = System.UInt16;
using uint32_t = System.UInt32;
using uint64_t = System.UInt64;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Each Fire method matches one delegate type in GoogleMobileAds: Loaded, FailedToLoad (which
    /// carries the error message), Opened, Closing, Closed and LeftApplication. Being internal, it
    /// is visible only inside this assembly, so game scripts use the public ad classes rather than
    /// this interface.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is received from the Mobile Ads SDK.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad could not be received.
        /// </summary>
        /// <param name="message">Error message that indicates what happened.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when the user has left the application by clicking on an ad.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when the ad is about to close and return to the app, typically
        /// after an ad has been clicked.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an ad is clicked and going to start overlaying the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called just before the application will background or terminate because the
        /// user clicked on an ad that will launch another application (such as
        /// the Market).
        /// </summary>
        void FireAdLeftApplication();
    }
}
