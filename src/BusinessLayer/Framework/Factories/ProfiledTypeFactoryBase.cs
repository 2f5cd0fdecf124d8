/*
 * Keeps a registry that maps a requested type, product code and region to an implementation type.
 * Derived factories call RegisterType, then resolve with GetType, CanInstantiateType or
 * GetCompatibleTypes. The registry uses ProfiledTypeDefinitionComparer, so entries registered with
 * a Default code or region can answer specific requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Factories
{
	public abstract class ProfiledTypeFactoryBase
	{
		private Dictionary<ProfiledTypeDefinition, Type> TypeList { get; set; }
		protected ProfiledTypeFactoryBase()
		{
			TypeList = new Dictionary<ProfiledTypeDefinition, Type>(new ProfiledTypeDefinitionComparer());
		}

		/// <summary>
		/// Registering a definition that compares equal to an existing key replaces that key's
		/// implementation.
		/// </summary>
		protected void RegisterType(Type implementation, Type requestedType, ProductCode productCode, ComplianceRegion complianceRegion)
		{
			var def = new ProfiledTypeDefinition(requestedType, productCode, complianceRegion);
			TypeList[def] = implementation;
		}

		/// <summary>
		/// Tries the requested type first, then each interface it implements in GetInterfaces
		/// order. It returns the first match, or null if none matches.
		/// </summary>
		protected Type GetType(Type requestedType, ProductCode productCode, ComplianceRegion complianceRegion)
		{
			if (requestedType == null)
				return null;

			Type t = FindType(new ProfiledTypeDefinition(requestedType, productCode, complianceRegion));
			if (t != null)
				return t;

			foreach (Type type in requestedType.GetInterfaces())
			{
				t = FindType(new ProfiledTypeDefinition(type, productCode, complianceRegion));
				if (t != null)
					return t;
			}

			return null;
		}

		protected bool CanInstantiateType(Type requestedType, ProductCode productCode, ComplianceRegion complianceRegion)
		{
			return GetType(requestedType, productCode, complianceRegion) != null;
		}

		/// <summary>
		/// The query is deferred, so it reflects the registry as it stands when the result is
		/// enumerated.
		/// </summary>
		protected IEnumerable<Tuple<Type, Type>> GetCompatibleTypes(ProductCode productCode, ComplianceRegion complianceRegion)
		{
			return 
				from p in TypeList
				where p.Key.IsCompatibleWith(complianceRegion, productCode)
				select Tuple.Create(p.Key.Type, p.Value);
		}

		private Type FindType(ProfiledTypeDefinition def)
		{
			return TypeList.GetValueElseDefault(def);
		}
	}
}
