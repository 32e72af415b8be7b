/*
 * One ware (application) of a site (table SiteWare), named by its application path and unique per
 * site, with the account context it uses and its own connection, if any.
 */
using Dorteza.MiniAccess;

namespace Dorteza.HostServer.EntityAccess
{
    /// <summary>
    /// A plain row of table SiteWare. Setters share the entity pattern: OrMapException once
    /// IsDelete is set, nothing on an unchanged value, and the old value passed to
    /// ChangePropertyValue only for an entity that is not new.
    /// </summary>
    public class SiteWareEntity : EntityBase<SiteWareEntity>
    {
        /// <summary>
        /// Every field starts at 0, Guid.Empty or an empty string, and an entity built with new
        /// keeps these values until they are set.
        /// </summary>
        private int id = 0;
        private System.Guid siteGuid = System.Guid.Empty;
        private string wareName = string.Empty;
        private string accountContextName = string.Empty;
        private string connectionString = string.Empty;
        private string providerName = string.Empty;

        public SiteWareEntity() : base(HostServerAccess.GetInstance())
        {
        }
        #region Properties
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // The key field gets no special treatment: on a loaded entity, a new Id is
                // recorded through ChangePropertyValue like any other field.
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (id != value)
                {
                    if (!IsNew) ChangePropertyValue("id", id);
                    id = value;
                }
            }
        }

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

        public string WareName
        {
            get
            {
                return wareName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (wareName != value)
                {
                    if (!IsNew) ChangePropertyValue("wareName", wareName);
                    wareName = value;
                }
            }
        }

        public string AccountContextName
        {
            get
            {
                return accountContextName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (accountContextName != value)
                {
                    if (!IsNew) ChangePropertyValue("accountContextName", accountContextName);
                    accountContextName = value;
                }
            }
        }

        /// <summary>
        /// SiteWare.ConnectionString and ProviderName fall back to the site's values with ??, which
        /// replaces only null; an empty string there is returned as it is.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (connectionString != value)
                {
                    if (!IsNew) ChangePropertyValue("connectionString", connectionString);
                    connectionString = value;
                }
            }
        }

        public string ProviderName
        {
            get
            {
                return providerName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (providerName != value)
                {
                    if (!IsNew) ChangePropertyValue("providerName", providerName);
                    providerName = value;
                }
            }
        }
        #endregion
    }
}
