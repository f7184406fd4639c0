// Stand-in of the phone (no Android SDK here): the device's version, and the runtime's
// resource id update.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBean = 16,
        N = 24,
        P = 28,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The device's API level; tests may set another one.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
        }
    }

    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Resource ids are compiled in here, so there is nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
