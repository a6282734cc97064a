/*
 * Event arguments with a single settable Message string for load-failure handlers.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {
        }

        public string Message { get; set; }
    }
}
