namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad request has successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad opened overlay is closing.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an ad opened overlay is closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
