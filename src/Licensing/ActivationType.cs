/*
 * Holds the single activation kind, Extension, which sets the licence dialog's title.
 */
namespace Licensing
{
    public enum ActivationType
    {
        Extension
    }
}
