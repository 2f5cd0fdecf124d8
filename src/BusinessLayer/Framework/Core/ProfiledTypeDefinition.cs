/*
 * Pairs a type with the product code and region it serves.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core
{
	public class ProfiledTypeDefinition
	{
		public Type Type { get; set; }

		public ComplianceRegion Region { get; set; }

		public ProductCode Code { get; set; }

		public ProfiledTypeDefinition(Type t, ProductCode code, ComplianceRegion region)
		{
			Type = t;
			Region = region;
			Code = code;
		}

		/// <summary>
		/// Default on either side matches anything. Otherwise the regions must be equal, and the
		/// requested code must not be greater than this one in enum order. So a definition for a
		/// higher code also serves lower ones.
		/// </summary>
		public bool IsCompatibleWith(ComplianceRegion otherRegion, ProductCode otherProductCode)
		{
			return
				(Region == ComplianceRegion.Default || otherRegion == ComplianceRegion.Default || Region == otherRegion) &&
				(Code == ProductCode.Default || otherProductCode == ProductCode.Default || otherProductCode <= Code);
		}
	}
}
