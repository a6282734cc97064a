using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api.Mediation
{
    /// <summary>
    /// Base class for mediation settings. Subclasses name the native builder classes and fill
    /// Extras, whose setter only they can use.
    /// </summary>
    public abstract class MediationExtras
    {
        /// Gets the Mediation Extra Builder's Java class name.
        public abstract string AndroidMediationExtraBuilderClassName { get; }

        /// Gets the Mediation Extra Builder's Objective-C class name.
        public abstract string IOSMediationExtraBuilderClassName { get; }

        /// The extras dictionary.
        public Dictionary<string, string> Extras { get; protected set; }
    }
}
