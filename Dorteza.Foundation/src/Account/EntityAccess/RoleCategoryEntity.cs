/*
 * A titled category of roles within one account context (table RoleCategory); the title is
 * unique per context. Its roles are the Role rows whose RoleCategoryId is its Id.
 */
using System.Collections.Generic;
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
    public class RoleCategoryEntity : EntityBase<RoleCategoryEntity>
    {
        private int id = 0;
        private string accountContextCode = string.Empty;
        private string title = string.Empty;

        public RoleCategoryEntity() : base(AccountAccess.GetInstance())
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

        public string AccountContextCode
        {
            get
            {
                return accountContextCode;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (accountContextCode != value)
                {
                    if (!IsNew) ChangePropertyValue("accountContextCode", accountContextCode);
                    accountContextCode = value;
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
                if (title != value)
                {
                    if (!IsNew) ChangePropertyValue("title", title);
                    title = value;
                }
            }
        }
        #endregion
        #region 外键关联
        /// <summary>
        /// The roles of this category, sorted by lowered name.
        /// </summary>
        public IList<RoleEntity> GetRoleEntities()
        {
            return AccountAccess.GetInstance().SearchEntities<RoleEntity>("WHERE RoleCategoryId={0} ORDER BY LoweredName", id);
        }

        /// <summary>
        /// The roles of this category that the user with userGuid is linked to, sorted by lowered name.
        /// </summary>
        public IList<RoleEntity> GetRoleEntities(System.Guid userGuid)
        {
            return AccountAccess.GetInstance().SearchEntities<RoleEntity>(
                "WHERE RoleCategoryId={0} AND Id IN (SELECT RoleId FROM UsersInRoles WHERE UserGuid={1}) ORDER BY LoweredName", id, userGuid);
        }
        #endregion
        #region Static Methods
        public static RoleCategoryEntity FetchByUIX_AccountContextCode_Title(string accountContextCode, string title)
        {
            return AccountAccess.GetInstance().FindEntity<RoleCategoryEntity>("WHERE AccountContextCode={0} AND Title={1}", accountContextCode, title);
        }
        #endregion
    }
}
