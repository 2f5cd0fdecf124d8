/*
 * Names a product by compliance region, product code and level.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    public interface IProductProfile
    {
        ComplianceRegion ComplianceRegion { get; }

        ProductCode ProductCode { get; }

        ProductLevel Level { get; }
    }
}
