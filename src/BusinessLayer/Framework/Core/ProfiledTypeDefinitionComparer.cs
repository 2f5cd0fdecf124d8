/*
 * Lets a dictionary keyed by definition find an entry whose code or region is Default when a
 * specific one is asked for.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core
{
	class ProfiledTypeDefinitionComparer : IEqualityComparer<ProfiledTypeDefinition>
	{
		/// <summary>
		/// The types must match. Default in x's code or region then matches any value in y, but
		/// Default in y does not, so the result can depend on argument order.
		/// </summary>
		public bool Equals(ProfiledTypeDefinition x, ProfiledTypeDefinition y)
		{
			var result = false;
			if (x.Type == y.Type && x.Code == y.Code && x.Region == y.Region)
			{
				result = true;
			}
			if (x.Type == y.Type && x.Code == ProductCode.Default && x.Region == ComplianceRegion.Default)
			{
				result = true;
			}
			if (x.Type == y.Type && x.Code == ProductCode.Default && x.Region == y.Region)
			{
				result = true;
			}
			if (x.Type == y.Type && x.Code == y.Code && x.Region == ComplianceRegion.Default)
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// base.GetHashCode hashes this comparer instance, so all keys share one hash and every
		/// lookup is decided by Equals.
		/// </summary>
		public int GetHashCode(ProfiledTypeDefinition obj)
		{
			return base.GetHashCode(); // hash code is okay as we no longer use this dictionary as a standard dictionary
		}
	}
}
