/*
 * Builds the product folder segment from a product resource name, the major and minor version, an
 * app-setting suffix and, optionally, a region folder.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.Core;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Utilities
{
	public class PathFormatter
	{
		public static string GetProductPathSegment(IProductProfile profile, Version version)
		{
			return string.Format("{0}\\{1}{2}\\{3}",
				ProductResources.PathProduct,
				GetVersionString(2, version),
				ConfigurationHelper.GetAppSettingStatic<string>("VersionSuffix"),
				GetRegion(profile)
				);
		}

		public static string GetProductPathSegment(Version version)
		{
			return string.Format("{0}\\{1}{2}",
				ProductResources.PathProduct,
				GetVersionString(2, version),
				ConfigurationHelper.GetAppSettingStatic<string>("VersionSuffix")
				);
		}

		/// <summary>
		/// Only AU and NZ have a folder. Any other region throws ArgumentException.
		/// </summary>
		private static string GetRegion(IProductProfile profile)
		{
			switch (profile.ComplianceRegion)
			{
				case ComplianceRegion.AU:
					return ProductResources.PathRegion_AU;
				case ComplianceRegion.NZ:
					return ProductResources.PathRegion_NZ;
				default:
					throw new ArgumentException("Invalid ComplianceRegion.", "profile");
			}
		}

		private static string GetVersionString(int count, Version version)
		{
			return version.ToString(count);
		}
	}
}
