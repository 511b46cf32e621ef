/*
 * EventArgs subclass carrying one settable string message for handlers to read.
 */
#region Using Directives

using System;

#endregion

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        #region Properties

        public string Message { get; set; }

        #endregion
    }
}
