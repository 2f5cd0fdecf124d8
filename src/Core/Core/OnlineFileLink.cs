/*
 * Links a company file GUID to a local file path and carries sync settings, and defines a
 * collection that keeps those links unique by path. Link equality and hashing use the GUID plus
 * the path compared without regard to case. The collection checks the path alone, so it rejects an
 * insert or replace whose path, ignoring case, belongs to another entry, even when the GUIDs
 * differ.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VALNEVIK.Huxley.Core.Core
{
    public class OnlineFileLink : IEquatable<OnlineFileLink>
    {
        public OnlineFileLink(Guid companyFileGuid, string localFilePath)
            : this(companyFileGuid, Guid.Empty, localFilePath)
        { }

        /// <summary>
        /// The two-argument constructor passes Guid.Empty as the data file id. Chaining to the
        /// parameterless constructor applies the AutoSync and Interval defaults before the fields
        /// are set.
        /// </summary>
        public OnlineFileLink(Guid companyFileGuid, Guid dataFileId, string localFilePath)
            : this()
        {
            OnlineCompanyFileDataFileId = dataFileId;
            CompanyFileGuid = companyFileGuid;
            LocalFilePath = localFilePath;
        }

        public OnlineFileLink()
        {
            AutoSync = true;
            Interval = 1200;
        }

        public DateTime? LastSynced { get; set; }

        public Guid OnlineCompanyFileDataFileId { get; set; }

        public Guid CompanyFileGuid { get; set; }

        public string LocalFilePath { get; set; }

        public bool IsCheckedOut { get; set; }

        public int CheckoutRevision { get; set; }

        public bool AutoSync { get; set; }

        public double Interval { get; set; }

        public bool Equals(OnlineFileLink other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.CompanyFileGuid.Equals(CompanyFileGuid) && 
                   String.Equals(other.LocalFilePath, LocalFilePath, StringComparison.InvariantCultureIgnoreCase);
        }

        public override bool Equals(Object obj)
        {
            if (obj == null) 
                return false;
            if (ReferenceEquals(this, obj)) 
                return true;
            if (obj.GetType() != typeof (OnlineFileLink)) 
                return false;
            return Equals((OnlineFileLink) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The path is lower-cased so that links that are equal under the case-insensitive
                // comparison hash alike, e.g. C:\A and c:\a. A null path hashes as an empty
                // string.
                return (CompanyFileGuid.GetHashCode() * 397) ^ (LocalFilePath ?? string.Empty).ToLowerInvariant().GetHashCode();
            }
        }

        public static bool operator == (OnlineFileLink left, OnlineFileLink right)
        {
            // Object.Equals(left, right) handles nulls and same references first and then calls
            // the override, so two null links compare equal with ==.
            return Equals(left, right);
        }

        public static bool operator != (OnlineFileLink left, OnlineFileLink right)
        {
            return !Equals(left, right);
        }
    }

    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "OnlineFileLinks")]
    public class OnlineFileLinks : System.Collections.ObjectModel.Collection<OnlineFileLink>
    {
        protected override void InsertItem(int index, OnlineFileLink item)
        {
            // A new link with a different company GUID but the same path, ignoring case, is still
            // rejected.
            if (this.Any(k => String.Compare(item.LocalFilePath, k.LocalFilePath, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                //this is a consumer exception and doesn't need to be localised
                throw new DuplicateOnlineFileLinkException(item);
            }
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, OnlineFileLink item)
        {
            var duplicateLink = this.FirstOrDefault(k => String.Compare(item.LocalFilePath, k.LocalFilePath, StringComparison.InvariantCultureIgnoreCase) == 0);
            // A slot can be replaced with a link that has the same path. Only a path match found
            // at a different index throws.
            if (duplicateLink != null && IndexOf(duplicateLink) != index)
            {
                //this is a consumer exception and doesn't need to be localised
                throw new DuplicateOnlineFileLinkException(item);
            }
            base.SetItem(index, item);
        }
    }
}
