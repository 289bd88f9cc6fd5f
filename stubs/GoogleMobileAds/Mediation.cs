// Stand-in for the SDK's mediation extras bases: MediationExtras (what AdRequest.Builder takes)
// and VungleMediationExtras (the base of src's Vungle extras), holding the extras as key/value.
using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    public abstract class MediationExtras
    {
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();

        public abstract string AndroidMediationExtraBuilderClassName { get; }
    }
}

namespace GoogleMobileAds.Api.Mediation.Vungle
{
    public abstract class VungleMediationExtras : MediationExtras
    {
        public void SetAllPlacements(string[] placements)
        {
            Extras["all_placements"] = string.Join(",", placements ?? new string[0]);
        }
    }
}
