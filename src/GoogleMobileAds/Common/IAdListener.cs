namespace GoogleMobileAds.Common
{
    // This is to expose standard C# events onto our native SDK ads.
    internal interface IAdListener
    {
        /// <summary>
        /// Each Fire method raises its matching ad event. A failed load passes its message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
