/*
 * Groups a profile's parsed policy lines, both as one sequence and keyed by object type name.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    using System.Collections.Generic;

    public interface IPolicyResourceSet
    {
        IProductProfile ProductProfile { get; }

        IEnumerable<IPolicyResourceLine> AllLines { get; }

        IDictionary<string, IEnumerable<IPolicyResourceLine>> ObjectTypeNameMap { get; }
    }
}
