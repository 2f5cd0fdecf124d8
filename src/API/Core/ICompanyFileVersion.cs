/*
 * Describes a company file's version: major and minor numbers, product profile, schema version and
 * feature-set mask.
 */
namespace VALNEVIK.Huxley.API.Core
{
    using VALNEVIK.Huxley.API.Configuration;

    public interface ICompanyFileVersion
    {
        int VersionMajor { get; }

        int VersionMinor { get; }

        IProductProfile ProductProfile { get; }

        int SchemaVersion { get; }

        int FeatureSetMask { get; }
    }
}
