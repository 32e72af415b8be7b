/*
 * One role of a role category (table Role); its name is unique within the category, compared in
 * lower case through LoweredName. Its users are the registered users linked to it by UsersInRoles.
 */
using System.Collections.Generic;
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
    /// <summary>
    /// The properties follow the setter pattern shared by the account entities. Writes to an entity
    /// marked for deletion throw OrMapException, equal values are ignored, and an entity that is
    /// not new passes its old value to ChangePropertyValue before the change.
    /// FetchByUIX_RoleCategoryId_LoweredName is the lookup the role provider uses for every
    /// role-name match. FindRegisterUserEntities serves both its user listings and its
    /// populated-role check in DeleteRole.
    /// </summary>
    public class RoleEntity : EntityBase<RoleEntity>
    {
        /// <summary>
        /// Key that UsersInRoles.RoleId refers to; it stays 0 until set or loaded.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Ties the role to one category; the lowered-name lookup is unique only within this
        /// category.
        /// </summary>
        private int roleCategoryId = 0;
        private string name = string.Empty;
        private string loweredName = string.Empty;

        public RoleEntity() : base(AccountAccess.GetInstance())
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
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (id != value)
                {
                    if (!IsNew) ChangePropertyValue("id", id);
                    id = value;
                }
            }
        }

        public int RoleCategoryId
        {
            get
            {
                return roleCategoryId;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (roleCategoryId != value)
                {
                    if (!IsNew) ChangePropertyValue("roleCategoryId", roleCategoryId);
                    roleCategoryId = value;
                }
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (name != value)
                {
                    if (!IsNew) ChangePropertyValue("name", name);
                    name = value;
                }
            }
        }

        public string LoweredName
        {
            get
            {
                return loweredName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Must equal name in lower case, because all name matching goes through this
                // column.
                if (loweredName != value)
                {
                    if (!IsNew) ChangePropertyValue("loweredName", loweredName);
                    loweredName = value;
                }
            }
        }
        #endregion
        #region 外键关联
        /// <summary>
        /// The registered users linked to this role whose lowered user name contains
        /// loweredUserNameToMatch (LIKE wildcards in it stay wildcards; "" matches every user),
        /// sorted by lowered user name.
        /// </summary>
        public IList<RegisterUserEntity> FindRegisterUserEntities(string loweredUserNameToMatch)
        {
            // Only the % signs are added, so the caller lowers the text. Example: "an" becomes
            // "%an%", which matches "ann" and "brian" among the role's users.
            return AccountAccess.GetInstance().SearchEntities<RegisterUserEntity>(
                "WHERE UserGuid IN (SELECT UserGuid FROM UsersInRoles WHERE RoleId={0}) AND LoweredUserName LIKE {1} ORDER BY LoweredUserName",
                id, "%" + loweredUserNameToMatch + "%");
        }
        #endregion
        #region Static Methods
        public static RoleEntity FetchByUIX_RoleCategoryId_LoweredName(int roleCategoryId, string loweredName)
        {
            // The caller passes the name already lower-cased; this method does no case folding.
            return AccountAccess.GetInstance().FindEntity<RoleEntity>("WHERE RoleCategoryId={0} AND LoweredName={1}", roleCategoryId, loweredName);
        }
        #endregion
    }
}
