// Stand-in for the protected build's resource unpacker, which is not part of the source.
// The resources are ordinary embedded resources here, so there is nothing to unpack.

namespace ResourceUnpacking
{
    public static class EmbeddedResourceLoader
    {
        public static void EnsureConstructed()
        {
        }
    }
}
