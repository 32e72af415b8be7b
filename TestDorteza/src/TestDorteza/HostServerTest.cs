/*
 * Exercises how the running application finds its own site: SiteWare.Current read from
 * configuration, path mapping into the site's storage folder, and Site lookup by host name from
 * the HostServer tables. The path and domain tests run inside WebHost.Run, which serves a request
 * for the given URL so HttpContext.Current and the request's host are there for the code under
 * test. The table test writes its rows only when the site is missing, so it can run again against
 * the same database.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using Dorteza.HostServer;
using Dorteza.HostServer.EntityAccess;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestDorteza
{
    /// <summary>
    /// The current application as the configuration describes it (FixedHostServerContext), its
    /// URL-to-file mapping, and hosted sites from the HostServer tables, against the SQL Server stand-in.
    /// </summary>
    [TestClass]
    public class HostServerTest
    {
        static readonly Guid SiteGuid = new Guid("7a5e0000-0000-0000-0000-000000000007");

        [TestMethod]
        public void Current_FromConfiguration()
        {
            SiteWare current = SiteWare.Current;
            // The second read gives back the same instance, so Current is built once and then
            // reused.
            Assert.AreSame(current, SiteWare.Current, "built once");
            Assert.AreEqual("/TestDorteza", current.Ware.WareName);
            Assert.AreEqual("TestClear", current.AccountContextName);
            Assert.AreEqual("SiteFiles", current.Site.StorageLocation);
            // With no SiteWareDatabase connection string configured, the site's SiteDatabase
            // string is expected.
            Assert.AreEqual(ConfigurationManager.ConnectionStrings["SiteDatabase"].ConnectionString, current.ConnectionString, "the site's, with no SiteWareDatabase");
            Assert.AreEqual("System.Data.SqlClient", current.ProviderName);
        }

        [TestMethod]
        public void SiteWareMapPath_UnderStorageFolder()
        {
            WebHost.Run("http://localhost/site/", null, () =>
            {
                string expected = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SiteFiles", "docs", "a b.txt");
                // The application root is /site, so "~/docs/..." and "/site/docs/..." name the
                // same file; %20 is decoded to a space and the result lands under the SiteFiles
                // folder beside the test binaries.
                Assert.AreEqual(expected, SiteWare.Current.SiteWareMapPath("~/docs/a%20b.txt"));
                Assert.AreEqual(expected, HttpContext.Current.Server.SiteWareMapPath("/site/docs/a%20b.txt?v=1"), "below the application root, query dropped");
                Assert.AreEqual(expected, HttpContext.Current.Request.SiteWareMapPath("~/docs/a%20b.txt"));
            });
        }

        [TestMethod]
        public void Site_FromHostServerTables()
        {
            // The fetch guard seeds rows only on the first run; the database and storage rows are
            // saved first because the site row takes their Ids.
            if (SiteEntity.Fetch(SiteGuid) == null)
            {
                var database = new DatabaseEntity { Instance = "127.0.0.1,14330", Connection = "Data Source={0};Initial Catalog={1}" };
                database.Save();
                var storage = new FileStorageEntity { Location = "/srv/sites" };
                storage.Save();
                new SiteEntity { SiteGuid = SiteGuid, SiteName = "Site7", OwnerGuid = Guid.NewGuid(), CreateDate = DateTime.Today, DatabaseId = database.Id, SiteDbName = "Site7Db", FileStorageId = storage.Id }.Save();
                new DomainEntity { DomainName = "www.site7.test", SiteGuid = SiteGuid, DomainType = "Primary" }.Save();
                new DomainEntity { DomainName = "site7.test", SiteGuid = SiteGuid, DomainType = "Alias" }.Save();
            }
            WebHost.Run("http://WWW.Site7.test/site/page.aspx", null, () =>
            {
                Site site = Site.GetCurrent();
                Assert.AreEqual("Site7", site.SiteName);
                Assert.AreSame(site, Site.GetBySiteGuid(SiteGuid), "kept in the cache");
                Assert.AreSame(site, Site.GetByDomainName("site7.test"));
                Assert.AreEqual(SiteGuid, Site.CurrentDomain.SiteGuid);
                // The database's Connection template gets its Instance as {0} and the site's
                // SiteDbName as {1}.
                Assert.AreEqual("Data Source=127.0.0.1,14330;Initial Catalog=Site7Db", site.GetDbConnectionString());
                Assert.AreEqual("/srv/sites", site.GetFileLocation());
                // Domain types are stored as "Primary" and "Alias" but asked for as "primary" and
                // "alias", so type keys are compared without case; an unknown type gives null.
                CollectionAssert.AreEqual(new[] { "www.site7.test" }, site.GetDomains()["primary"]);
                Assert.AreEqual(SiteGuid, site.GetDomainByType("alias").SiteGuid);
                Assert.IsNull(site.GetDomainByType("other"));
            });
            // A host with no domain row leaves CurrentDomain null rather than throwing.
            WebHost.Run("http://unknown.test/site/", null, () => Assert.IsNull(Site.CurrentDomain));
        }
    }
}
