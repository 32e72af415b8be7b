/*
 * Fakes an IPrincipal that wraps an IdentityForTest and answers role checks from a fixed list. The
 * two constructors pick anonymous or signed-in. Role membership is decided only by the list given
 * at construction.
 */
using Dorteza.Account;
using System;
using System.Linq;
using System.Security.Principal;


namespace TestDorteza
{
    /// <summary>
    /// 模拟一个IPrincipal对象
    /// 用于IPrincipal.IsInRole()的单元测试
    /// 提供正常的用户和角色的模拟数据
    /// </summary>
    public class PrincipalForTest : IPrincipal
    {
        #region 构造函数

        IdentityForTest identity = null;
        /// <summary>
        /// Stays null for the anonymous constructor. A call with no role arguments gets an empty
        /// array instead.
        /// </summary>
        string[] roles = null;

        /// <summary>
        /// 构造函数，模拟当前用户为"未登录用户"
        /// </summary>
        public PrincipalForTest()
        {
            identity = new IdentityForTest();
        }

        /// <summary>
        /// 构造函数，用于构造一个已登录的用户身份
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="roles"></param>
        public PrincipalForTest(string userName,params string[] roles)
        {
            identity = new IdentityForTest(userName);
            this.roles = roles;
        }
        #endregion
        #region IPrincipal 成员

        public IIdentity Identity
        {
            get { return this.identity; }
        }

        public bool IsInRole(string role)
        {
            // Covers the anonymous principal and an explicit null roles array. Both report no
            // roles.
            if (this.roles == null) return false;
            // Uses LINQ Contains with default string equality, so matching is exact and
            // case-sensitive.
            return this.roles.Contains(role);
        }

        #endregion
    }
}
