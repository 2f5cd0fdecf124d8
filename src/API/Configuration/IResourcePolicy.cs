/*
 * A policy that exposes its underlying set of parsed resource lines.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    public interface IResourcePolicy
    {
        IPolicyResourceSet PolicyResourceSet { get; }
    }
}
