/*
 * Queries for rows tied to one account context, plus static helpers that fetch, delete, list or
 * search contexts, all going through the single AccountAccess.GetInstance() object. The three
 * lookups build a WHERE clause from the accountContextCode field, and each passes the code through
 * EscapeSql before quoting it.
 */
using System.Collections.Generic;
using System;
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
    public partial class AccountContextEntity  
    {
        #region 外键关联
        public IList<RegisterUserEntity> GetRegisterUserEntities()
        {
            // Each single quote in the code is doubled, so a code of a'b ends up in the clause as
            // 'a''b'.
            return AccountAccess.GetInstance().SearchEntities<RegisterUserEntity>("WHERE AccountContextCode='" + EscapeSql(accountContextCode) + "'");
        }

        public IList<RoleCategoryEntity> GetRoleCategoryEntities()
        {
            return AccountAccess.GetInstance().SearchEntities<RoleCategoryEntity>("WHERE AccountContextCode='" + EscapeSql(accountContextCode) + "'");
        }

        public IList<UserEntity> GetUserEntities()
        {
            return AccountAccess.GetInstance().SearchEntities<UserEntity>("WHERE AccountContextCode='" + EscapeSql(accountContextCode) + "'");
        }

        private static string EscapeSql(string value)
        {
            // A null value comes back as null, and a value without quotes comes back with its text
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
        #region 静态数据库操作
        public static AccountContextEntity Fetch(string accountContextCode)
        {
            // The key goes in as a one-element object array, the same shape Delete uses.
            return AccountAccess.GetInstance().FetechEntity<AccountContextEntity>(new object[] { accountContextCode });
        }
        public static int Delete(string accountContextCode)
        {
            return AccountAccess.GetInstance().DeleteEntity<AccountContextEntity>(new object[] { accountContextCode });
        }
        public static IList<AccountContextEntity> GetAllEntities()
        {
            // Unlike SearchEntities, this passes an empty condition string instead of caller text.
            return AccountAccess.GetInstance().SearchEntities<AccountContextEntity>(""); 
        }
        public static IList<AccountContextEntity> SearchEntities(string condition)
        {
            return AccountAccess.GetInstance().SearchEntities<AccountContextEntity>(condition);
        }
        #endregion
}
}
