/*
 * A titled category of roles within one account context (table RoleCategory); the title is
 * unique per context.
 */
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
    }
}
