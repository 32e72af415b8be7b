/*
 * A host name (table Domain, stored in lower case) that leads to a site, with its type, by which
 * Site groups its domains.
 */
using Dorteza.MiniAccess;

namespace Dorteza.HostServer.EntityAccess
{
    /// <summary>
    /// Setters follow the shared entity pattern: an IsDelete check, a skip on an unchanged value,
    /// and ChangePropertyValue with the old value for entities that are not new.
    /// </summary>
    public class DomainEntity : EntityBase<DomainEntity>
    {
        private string domainName = string.Empty;
        private System.Guid siteGuid = System.Guid.Empty;
        private string domainType = string.Empty;

        public DomainEntity() : base(HostServerAccess.GetInstance())
        {
        }
        #region Properties
        /// <summary>
        /// Domain.GetAllDomains keys its cache by DomainName.ToLower(). Names differing only in
        /// case, such as "Example.com" and "example.com", collide there, and Dictionary.Add throws.
        /// </summary>
        public string DomainName
        {
            get
            {
                return domainName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (domainName != value)
                {
                    if (!IsNew) ChangePropertyValue("domainName", domainName);
                    domainName = value;
                }
            }
        }

        /// <summary>
        /// SiteGuid is the only field Domain.GetAllDomains copies into its cached Domain;
        /// DomainType is not carried over.
        /// </summary>
        public System.Guid SiteGuid
        {
            get
            {
                return siteGuid;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (siteGuid != value)
                {
                    if (!IsNew) ChangePropertyValue("siteGuid", siteGuid);
                    siteGuid = value;
                }
            }
        }

        public string DomainType
        {
            get
            {
                return domainType;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (domainType != value)
                {
                    if (!IsNew) ChangePropertyValue("domainType", domainType);
                    domainType = value;
                }
            }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Domain.GetAllDomains reads this once and caches the mapped rows in MemoryCache.Default
        /// with a policy that sets no expiration.
        /// </summary>
        public static System.Collections.Generic.IList<DomainEntity> GetAllEntities()
        {
            return HostServerAccess.GetInstance().SearchEntities<DomainEntity>("");
        }
        /// <summary>
        /// Hands the caller's condition text to SearchEntities unchanged, so any value the caller
        /// writes into it goes into the condition exactly as written.
        /// </summary>
        public static System.Collections.Generic.IList<DomainEntity> SearchEntities(string condition)
        {
            return HostServerAccess.GetInstance().SearchEntities<DomainEntity>(condition);
        }
        #endregion
    }
}
