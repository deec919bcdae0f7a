/*
 * Internal contract for raising ad lifecycle events, including load failure with a message.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    internal interface IAdListener {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
