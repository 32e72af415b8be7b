/*
 * Resolves the hosted site for the current request's host name and exposes its settings, database
 * connection string, file location and domains. GetCurrent lowercases the request host, maps it
 * through Domain.GetAllDomains to a site Guid, and GetBySiteGuid builds the Site from its
 * SiteEntity. Site objects and per-site domain groupings are stored in MemoryCache.Default under
 * keys derived from the site Guid, so later requests reuse them instead of querying entities
 * again.
 */
namespace Dorteza.HostServer
{
    using Dorteza.HostServer.EntityAccess;
    using Dorteza.Misc;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Caching;
    using System.Runtime.Serialization;
    using System.Web;

    [DataContract]
    public class Site
    {
        public Site()
        {
        }

        /// <summary>
        /// Copies the named properties from the entity onto this instance and returns this, so a
        /// new Site can be filled in one expression.
        /// </summary>
        internal Site SetFromEntity(SiteEntity siteEntity)
        {
            TypeUtil.MapProperty(siteEntity, this, "SiteGuid", "SiteName", "Title", "Description", "OwnerGuid", "UserLevel", "CreateDate", "DatabaseId", "SiteDbName", "FileStorageId", "ContainsAccount");
            return this;
        }

        public Database GetDatabase()
        {
            // DatabaseId is the key into the full database table.
            return Database.GetAllDatabases()[this.DatabaseId];
        }

        public FileStorage GetFileStorage()
        {
            return FileStorage.GetAllFileStorages()[this.FileStorageId];
        }

        public string GetFileLocation()
        {
            return this.GetFileStorage().Location;
        }

        public string GetDbConnectionString()
        {
            Database database = this.GetDatabase();
            // The database's Connection string is used as a format template: {0} takes its
            // Instance and {1} takes this site's SiteDbName.
            return string.Format(database.Connection, database.Instance, this.SiteDbName);
        }

        public Domain GetDomainByType(string type)
        {
            // Type keys are lowercased in GetDomains, so a caller must pass a lowercase type to
            // get a match; a missing type yields null.
            if (!this.GetDomains().ContainsKey(type))
            {
                return null;
            }
            // Only the first domain name grouped under the type is returned, e.g. {"primary":
            // ["a.example", "b.example"]} gives the domain for a.example.
            return Domain.GetAllDomains()[this.GetDomains()[type][0]];
        }

        public IDictionary<string, List<string>> GetDomains()
        {
            ObjectCache current = System.Runtime.Caching.MemoryCache.Default;
            string key = "SITE_DOMAINS_" + this.SiteGuid;
            IDictionary<string, List<string>> domainsByType = current[key] as IDictionary<string, List<string>>;
            if (domainsByType == null)
            {
                domainsByType = new Dictionary<string, List<string>>();
                foreach (DomainEntity entity in DomainEntity.SearchEntities("WHERE SiteGuid='" + this.SiteGuid + "'"))
                {
                    // Types are grouped case-insensitively by lowercasing, so "Primary" and
                    // "primary" share one list in query order.
                    if (domainsByType.ContainsKey(entity.DomainType.ToLower()))
                    {
                        domainsByType[entity.DomainType.ToLower()].Add(entity.DomainName);
                    }
                    else
                    {
                        List<string> list = new List<string>();
                        list.Add(entity.DomainName);
                        domainsByType.Add(entity.DomainType.ToLower(), list);
                    }
                }
                // A default policy sets no expiration, so the grouping stays cached until the
                // cache itself removes it.
                CacheItemPolicy policy = new CacheItemPolicy();
                current.Set(key, domainsByType, policy, null);
            }
            return domainsByType;
        }

        public static Domain CurrentDomain
        {
            get
            {
                // Domain keys are matched in lowercase; an unknown host yields null rather than an
                // exception.
                string host = HttpContext.Current.Request.Url.DnsSafeHost.ToLower();
                IDictionary<string, Domain> allDomains = Domain.GetAllDomains();
                if (allDomains.ContainsKey(host))
                {
                    return allDomains[host];
                }
                return null;
            }
        }

        public static Site GetByDomainName(string domain)
        {
            // Expects the domain to be registered, since the indexer is used without a ContainsKey
            // check.
            Guid siteGuid = Domain.GetAllDomains()[domain].SiteGuid;
            return GetBySiteGuid(siteGuid);
        }

        public static Site GetBySiteGuid(Guid siteGuid)
        {
            ObjectCache current = System.Runtime.Caching.MemoryCache.Default;
            string key = "SITEOBJECT_" + siteGuid;
            Site site = current[key] as Site;
            // On a cache miss the site is fetched once and stored with no expiration, so later
            // calls share the same instance.
            if (site == null)
            {
                site = new Site();
                site.SetFromEntity(SiteEntity.Fetch(siteGuid));
                CacheItemPolicy policy = new CacheItemPolicy();
                current.Set(key, site, policy, null);
            }
            return site;
        }

        public static Site GetCurrent()
        {
            // Lowercases the host so it matches the domain keys, as CurrentDomain does.
            string host = HttpContext.Current.Request.Url.DnsSafeHost.ToLower();
            return GetByDomainName(host);
        }

        /// <summary>
        /// Each DataMember property is included when the Site is serialized by the data contract
        /// serializer.
        /// </summary>
        [DataMember]
        public Guid SiteGuid { get; set; }

        [DataMember]
        public string SiteName { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid OwnerGuid { get; set; }

        [DataMember]
        public string UserLevel { get; set; }

        [DataMember]
        public DateTime CreateDate { get; set; }

        [DataMember]
        public int DatabaseId { get; set; }

        [DataMember]
        public string SiteDbName { get; set; }

        [DataMember]
        public int FileStorageId { get; set; }

        [DataMember]
        public bool ContainsAccount { get; set; }

        [DataMember]
        public string ConnectionString { get; set; }

        [DataMember]
        public string ProviderName { get; set; }

        [DataMember]
        public string StorageLocation { get; set; }
    }
}
