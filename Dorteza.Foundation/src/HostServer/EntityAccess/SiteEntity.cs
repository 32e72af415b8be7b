/*
 * Maps one site record to an object and back: each property setter refuses changes once the entity
 * is marked deleted, and on an entity that is not new passes the field name and the previous value
 * to ChangePropertyValue before storing the new one. The related-entity methods and the static
 * finders all go through the HostServerAccess singleton. They build WHERE conditions from the
 * site's Guid, its name or a caller's text, or use the stored database and file-storage ids as
 * keys for single fetches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorteza.MiniAccess;

namespace Dorteza.HostServer.EntityAccess
{
    /// <summary>
    /// Every property below follows the same setter rule, and the fields start as empty Guids,
    /// empty strings or zero, so a fresh instance holds no nulls.
    /// </summary>
    public class SiteEntity:EntityBase<SiteEntity>
    {
        private bool containsAccount;
        private System.Guid siteGuid = System.Guid.Empty;
        private string siteName = string.Empty;
        private string title = string.Empty;
        private string description = string.Empty;
        private System.Guid ownerGuid = System.Guid.Empty;
        private string userLevel = string.Empty;
        /// <summary>
        /// Starts at DateTime.MaxValue rather than the type's default minimum, so an unset create
        /// date reads as that maximum until it is assigned.
        /// </summary>
        private System.DateTime createDate = System.DateTime.MaxValue;
        /// <summary>
        /// Zero until set, and GetDatabase and GetFileStorage pass these ids straight to
        /// FetechEntity, so a site with no assignment fetches with key 0.
        /// </summary>
        private int databaseId = 0;
        private string siteDbName = string.Empty;
        private int fileStorageId = 0;
   
        /// <summary>
        /// Every instance is bound to the single HostServerAccess object, the same one the static
        /// methods below use.
        /// </summary>
        public SiteEntity():base(HostServerAccess.GetInstance())
        {
        }
        #region Properties
        public System.Guid SiteGuid
        {
            get
            {
                return siteGuid;
            }
            set
            {
				// Checked before the comparison, so even assigning the current value to a deleted
				// entity throws.
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				// Assigning an equal value does nothing, so no change is passed on for it.
				if(siteGuid != value)
				{
					// A new entity passes on no changes; for a loaded one the field name and the
					// value before the change are handed over, e.g. setting a Guid over an empty
					// one passes ("siteGuid", Guid.Empty). The other setters repeat this order
					// exactly.
					if(!IsNew)ChangePropertyValue("siteGuid",siteGuid);
					siteGuid=value;
				}
            }
        }
        
        public string SiteName
        {
            get
            {
                return siteName;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(siteName != value)
				{
					if(!IsNew)ChangePropertyValue("siteName",siteName);
					siteName=value;
				}
            }
        }
        
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(title != value)
				{
					if(!IsNew)ChangePropertyValue("title",title);
					title=value;
				}
            }
        }
        
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(description != value)
				{
					if(!IsNew)ChangePropertyValue("description",description);
					description=value;
				}
            }
        }
        
        public System.Guid OwnerGuid
        {
            get
            {
                return ownerGuid;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(ownerGuid != value)
				{
					if(!IsNew)ChangePropertyValue("ownerGuid",ownerGuid);
					ownerGuid=value;
				}
            }
        }
        
        public string UserLevel
        {
            get
            {
                return userLevel;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(userLevel != value)
				{
					if(!IsNew)ChangePropertyValue("userLevel",userLevel);
					userLevel=value;
				}
            }
        }
        
        public System.DateTime CreateDate
        {
            get
            {
                return createDate;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(createDate != value)
				{
					if(!IsNew)ChangePropertyValue("createDate",createDate);
					createDate=value;
				}
            }
        }
        
        public int DatabaseId
        {
            get
            {
                return databaseId;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(databaseId != value)
				{
					if(!IsNew)ChangePropertyValue("databaseId",databaseId);
					databaseId=value;
				}
            }
        }
        
        public string SiteDbName
        {
            get
            {
                return siteDbName;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(siteDbName != value)
				{
					if(!IsNew)ChangePropertyValue("siteDbName",siteDbName);
					siteDbName=value;
				}
            }
        }
        
        public int FileStorageId
        {
            get
            {
                return fileStorageId;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(fileStorageId != value)
				{
					if(!IsNew)ChangePropertyValue("fileStorageId",fileStorageId);
					fileStorageId=value;
				}
            }
        }
        
        public bool ContainsAccount
        {
            get
            {
                return containsAccount;
            }
            set
            {
				if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
				if(containsAccount != value)
				{
					if(!IsNew)ChangePropertyValue("containsAccount",containsAccount);
					containsAccount=value;
				}
            }
        }
        
        #endregion
        #region Get Related Entities

  
        /// <summary>
        /// Selects domains whose SiteGuid column equals this site's Guid, written by string.Concat
        /// in its default hyphenated form inside quotes.
        /// </summary>
        public IList<DomainEntity> GetDomainEntities()
        {
            return HostServerAccess.GetInstance().SearchEntities<DomainEntity>(string.Concat("WHERE SiteGuid='",siteGuid,"'"));
        }

        /// <summary>
        /// Same condition as GetDomainEntities, applied to SiteWareEntity records.
        /// </summary>
        public IList<SiteWareEntity> GetSiteWareEntities()
        {
            return HostServerAccess.GetInstance().SearchEntities<SiteWareEntity>(string.Concat("WHERE SiteGuid='",siteGuid,"'"));
        }

        public DatabaseEntity GetDatabase()
        {
            return HostServerAccess.GetInstance().FetechEntity<DatabaseEntity>(databaseId);
        }

        public FileStorageEntity GetFileStorage()
        {
            return HostServerAccess.GetInstance().FetechEntity<FileStorageEntity>(fileStorageId);
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Passes the Guid as the key to FetechEntity and returns what it finds.
        /// </summary>
        public static SiteEntity Fetch(System.Guid siteGuid)
        {
            return HostServerAccess.GetInstance().FetechEntity<SiteEntity>(siteGuid);
        }
      
        /// <summary>
        /// Deletes by the same Guid key and returns the int that DeleteEntity reports.
        /// </summary>
        public static int Delete(System.Guid siteGuid)
        {
            return HostServerAccess.GetInstance().DeleteEntity<SiteEntity>(siteGuid);
        }
      
        
        /// <summary>
        /// Single quotes are doubled before the name goes into the literal, e.g. O'Neil becomes
        /// WHERE SiteName='O''Neil'; a null name throws NullReferenceException at ToString.
        /// </summary>
        public static SiteEntity FetchByUIX_SiteName(String siteName)
        {
            return HostServerAccess.GetInstance().FindEntity<SiteEntity>("WHERE SiteName='" +siteName.ToString().Replace("'","''")+"'");
        }
        /// <summary>
        /// Same escaping as FetchByUIX_SiteName, but it deletes every matching row instead of
        /// returning one.
        /// </summary>
        public static int DeleteByUIX_SiteName(String siteName)
        {
            return HostServerAccess.GetInstance().DeleteEntities<SiteEntity>("WHERE SiteName='" +siteName.ToString().Replace("'","''")+"'");
        }
        
      
        
        /// <summary>
        /// Passes an empty condition where the other finders pass a WHERE clause.
        /// </summary>
        public static System.Collections.Generic.IList<SiteEntity> GetAllEntities()
        {
            return HostServerAccess.GetInstance().SearchEntities<SiteEntity>("");
        }
        /// <summary>
        /// The condition text reaches SearchEntities unchanged, so it must already be a full clause
        /// with its quotes escaped, as the name finders do for themselves.
        /// </summary>
        public static System.Collections.Generic.IList<SiteEntity> SearchEntities(string condition)
        {
            return HostServerAccess.GetInstance().SearchEntities<SiteEntity>(condition);
        }
        #endregion
    }
}
