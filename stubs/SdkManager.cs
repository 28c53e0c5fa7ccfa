// Stand-in for the lighting service's SDK manager, which needs Windows and the service itself: it
// answers the stand-in's version string and counts the effects started.
namespace Stubs
{
    using CylaLor;

    public class SdkManager : IAuraSdkManager
    {
        public const string Version = "0.0 stand-in";

        public int EffectsStarted { get; private set; }

        public string QuerySDKVersionNumber()
        {
            return Version;
        }

        public void Effect()
        {
            this.EffectsStarted++;
        }
    }
}
