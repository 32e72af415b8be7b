/*
 * One link between a registered user and a role (table UsersInRoles); the pair (UserGuid, RoleId)
 * is the primary key, in that column order.
 */
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
    /// <summary>
    /// Setters share the entity pattern: OrMapException once IsDelete is set, no call on an
    /// unchanged value, and the old value to ChangePropertyValue only when the entity is not new.
    /// Because UserGuid and RoleId form the key, changing either one on a loaded entity records the
    /// old key value this way.
    /// </summary>
    public class UsersInRolesEntity : EntityBase<UsersInRolesEntity>
    {
        private System.Guid userGuid = System.Guid.Empty;
        private int roleId = 0;

        public UsersInRolesEntity() : base(AccountAccess.GetInstance())
        {
        }
        #region Properties
        public System.Guid UserGuid
        {
            get
            {
                return userGuid;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (userGuid != value)
                {
                    if (!IsNew) ChangePropertyValue("userGuid", userGuid);
                    userGuid = value;
                }
            }
        }

        public int RoleId
        {
            get
            {
                return roleId;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (roleId != value)
                {
                    if (!IsNew) ChangePropertyValue("roleId", roleId);
                    roleId = value;
                }
            }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// The key values go in the primary key's column order, UserGuid then RoleId.
        /// </summary>
        public static UsersInRolesEntity Fetch(System.Guid userGuid, int roleId)
        {
            return AccountAccess.GetInstance().FetechEntity<UsersInRolesEntity>(userGuid, roleId);
        }
        /// <summary>
        /// Returns whatever int DeleteEntity reports for the pair, without loading the entity
        /// first.
        /// </summary>
        public static int Delete(System.Guid userGuid, int roleId)
        {
            return AccountAccess.GetInstance().DeleteEntity<UsersInRolesEntity>(userGuid, roleId);
        }
        public static int DeleteByRoleId(int roleId)
        {
            // roleId fills {0} of the condition text, so roleId 7 selects the rows WHERE RoleId=7.
            // Those are that role's links to every user.
            return AccountAccess.GetInstance().DeleteEntities<UsersInRolesEntity>("WHERE RoleId={0}", roleId);
        }
        #endregion
    }
}
