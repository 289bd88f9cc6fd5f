// Stand-in for the SDK's ad request: holds what the builder was given.
using System.Collections.Generic;
using GoogleMobileAds.Api.Mediation;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
        public List<string> TestDevices { get; } = new List<string>();
        public List<MediationExtras> MediationExtras { get; } = new List<MediationExtras>();

        AdRequest()
        {
        }

        public class Builder
        {
            readonly AdRequest _request = new AdRequest();

            public Builder AddExtra(string key, string value)
            {
                _request.Extras[key] = value;
                return this;
            }

            public Builder AddTestDevice(string deviceId)
            {
                _request.TestDevices.Add(deviceId);
                return this;
            }

            public Builder AddMediationExtras(MediationExtras extras)
            {
                _request.MediationExtras.Add(extras);
                return this;
            }

            /// <summary>
            /// Build returns the same request every time, so later Add calls change it; the SDK
            /// makes new ones.
            /// </summary>
            public AdRequest Build()
            {
                return _request;
            }
        }
    }
}
