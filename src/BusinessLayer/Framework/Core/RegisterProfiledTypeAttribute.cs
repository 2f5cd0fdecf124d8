/*
 * Marks a class with the type, product code and region it is registered under. The three read-only
 * properties read through the stored definition.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core
{
	public class RegisterProfiledTypeAttribute : Attribute
	{
		public ProfiledTypeDefinition ProfiledType { get; private set; }

		public Type FactoryType => ProfiledType.Type;

		public ProductCode Code => ProfiledType.Code;

		public ComplianceRegion Region => ProfiledType.Region;

		public RegisterProfiledTypeAttribute(Type t, ProductCode code, ComplianceRegion region)
			: this(new ProfiledTypeDefinition(t, code, region))
		{
		}

		public RegisterProfiledTypeAttribute(ProfiledTypeDefinition definition)
		{
			ProfiledType = definition;
		}
	}
}
