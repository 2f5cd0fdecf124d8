/*
 * Immutable, serializable value that carries a company file's major and minor version, product
 * profile, schema version and feature-set mask. The constructor fixes all five values, and
 * read-only getters expose them.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Core.Core
{
	[Serializable]
	public class CompanyFileVersion : ICompanyFileVersion
	{
	    #region Variables

	    private readonly int _versionMajor;
		private readonly int _versionMinor;
		private readonly IProductProfile _profile;
		private readonly int _dbSchemaVersion;
        private readonly int _featureSetMask;

		#endregion

		#region Constructors

		/// <summary>
		/// featureSetMask defaults to 0 when it is omitted. The profile is stored as given with no
		/// null check, so ProductProfile can return null.
		/// </summary>
		public CompanyFileVersion(int versionMajor, int versionMinor, IProductProfile productProfile, int dbSchema, int featureSetMask = 0)
		{
			_versionMajor = versionMajor;
			_versionMinor = versionMinor;
			_profile = productProfile;
			_dbSchemaVersion = dbSchema;
		    _featureSetMask = featureSetMask;
		}

		#endregion

		#region ICompanyFileVersion Members

        public int VersionMajor
		{
			get
			{
				return _versionMajor;
			}
		}
		public int VersionMinor
		{
			get
			{
				return _versionMinor;
			}
		}
		public IProductProfile ProductProfile
		{
			get
			{
				return _profile;
			}
		}
		public int SchemaVersion
		{
			get
			{
				return _dbSchemaVersion;
			}
		}
        public int FeatureSetMask
        {
            get
            {
                return _featureSetMask;
            }
        }

	    #endregion
	}

	


}
