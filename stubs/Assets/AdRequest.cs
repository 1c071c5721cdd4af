// Stands in for the Google Mobile Ads plugin's AdRequest and its Builder: it keeps what the game sets,
// for the banner client. Not the plugin's code; written from what the game calls.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Targeting information for an ad request, made by its Builder.
    /// </summary>
    public class AdRequest
    {
        /// <summary>
        /// Test device id of the simulator.
        /// </summary>
        public const string TestDeviceSimulator = "SIMULATOR";

        /// <summary>
        /// Ids of the devices that get test ads.
        /// </summary>
        public readonly List<string> TestDevices = new List<string>();

        /// <summary>
        /// Keywords for targeting.
        /// </summary>
        public readonly List<string> Keywords = new List<string>();

        /// <summary>
        /// Gender of the user, if set.
        /// </summary>
        public Gender? Gender;

        /// <summary>
        /// Birthday of the user, if set.
        /// </summary>
        public DateTime? Birthday;

        /// <summary>
        /// Whether the request is tagged for child-directed treatment, if set.
        /// </summary>
        public bool? TagForChildDirectedTreatment;

        /// <summary>
        /// Additional extras, by key.
        /// </summary>
        public readonly Dictionary<string, string> Extras = new Dictionary<string, string>();

        /// <summary>
        /// Builds an ad request from what is set on it.
        /// </summary>
        public class Builder
        {
            private AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.TestDevices.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                request.Keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.Gender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                request.Birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.TagForChildDirectedTreatment = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.Extras.Add(key, value);
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }
}
