// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// Add-ons that are not available here, answered as the real library answers without them.
namespace Un4seen.Bass.AddOn.Wma
{
    public static class BassWma
    {
        /// <summary>There is no WMA decoder: always 0.</summary>
        public static int BASS_WMA_StreamCreateFile(string file, long offset, long length, BASSFlag flags) => 0;
    }
}

// The player imports these add-on namespaces but takes nothing from them. An empty namespace
// declaration leaves nothing in the compiled assembly, so a `using` of it elsewhere would not
// compile; one internal type in each puts the namespace in the assembly's metadata.
namespace Un4seen.Bass.AddOn.Fx { internal static class NamespaceMarker { } }
namespace Un4seen.Bass.AddOn.DSD { internal static class NamespaceMarker { } }
namespace Un4seen.Bass.AddOn.Midi { internal static class NamespaceMarker { } }
namespace Un4seen.Bass.AddOn.Mix { internal static class NamespaceMarker { } }
