/*
 * The site a host name leads to. GetAllDomains loads every Domain row once and keeps them in
 * MemoryCache.Default, keyed by the lower-cased host name, as Site.CurrentDomain looks them up.
 */
namespace Dorteza.HostServer
{
    using Dorteza.HostServer.EntityAccess;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Caching;

    public class Domain
    {
        public Guid SiteGuid { get; set; }

        public static IDictionary<string, Domain> GetAllDomains()
        {
            ObjectCache current = MemoryCache.Default;
            string key = "HOSTSERVER_DOMAINS";
            IDictionary<string, Domain> domains = current[key] as IDictionary<string, Domain>;
            if (domains == null)
            {
                domains = new Dictionary<string, Domain>();
                foreach (DomainEntity entity in DomainEntity.GetAllEntities())
                {
                    Domain domain = new Domain();
                    domain.SiteGuid = entity.SiteGuid;
                    domains.Add(entity.DomainName.ToLower(), domain);
                }
                current.Set(key, domains, new CacheItemPolicy(), null);
            }
            return domains;
        }
    }
}
