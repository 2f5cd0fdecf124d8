/*
 * Distinguishes a normal product from an education one.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    public enum ProductLevel
    {
        Normal,
        Education
    }
}
