/*
 * Holds the product profile and parsed policy lines of one policy set, and groups those lines by
 * object type name the first time ObjectTypeNameMap is read.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.Core.Policies
{
    internal class PolicyResourceSet : IPolicyResourceSet
    {
        public PolicyResourceSet(IProductProfile productProfile,
            IEnumerable<IPolicyResourceLine> allLines)
        {
            ProductProfile = productProfile;
            AllLines = allLines;
        }

        public IProductProfile ProductProfile { get; private set; }

        public IEnumerable<IPolicyResourceLine> AllLines { get; private set; }

        private Dictionary<string, IEnumerable<IPolicyResourceLine>> _objectTypeNameMap;

        public IDictionary<string, IEnumerable<IPolicyResourceLine>> ObjectTypeNameMap
        {
            get
            {
                // Built on the first read and reused after that, with no locking. A null
                // ObjectTypeName on any line makes ToDictionary throw.
                return _objectTypeNameMap
                       ?? (_objectTypeNameMap =
                           AllLines.GroupBy(x => x.ObjectTypeName)
                               .AsEnumerable()
                               .OrderBy(g => g.Key)
                               .Select(g => new
                               {
                                   g.Key,
                                   Lines = g.AsEnumerable()
                               }).ToDictionary(x => x.Key, x => x.Lines));
            }
        }
    }
}
