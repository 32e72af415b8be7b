/*
 * Fakes an IIdentity so tests can simulate a signed-in or anonymous user without real
 * authentication. The choice of constructor fixes both the name and the authenticated flag.
 * Nothing can change afterwards.
 */
using System.Security.Principal;

namespace TestDorteza
{
    /// <summary>
    /// 模拟一个IIdentity对象
    /// 主要为PrincipalForTest提供模拟用户身份
    /// </summary>
    public class IdentityForTest : IIdentity
    {
        #region 构造函数
        //模拟一个用户是否已经登陆的状态
        private bool isAuthenticated = false;

        //模拟该用户的名称
        private string userName = "";

        /// <summary>
        /// 默认的构造函数
        /// 无参数
        /// 构造未登录用户的身份
        /// </summary>
        public IdentityForTest()
        {
            this.isAuthenticated = false;
            // Overrides the empty field initializer, so an anonymous identity reports "Unknown" as
            // its name.
            this.userName = "Unknown";
        }

        /// <summary>
        /// 参数构造函数
        /// 用参数userName构造一个已经登陆的用户的身份
        /// </summary>
        /// <param name="userName"></param>
        public IdentityForTest(string userName)
        {
            // Any name passed here, including null or empty, is reported as authenticated.
            this.isAuthenticated = true;
            this.userName = userName;
        }
        #endregion
        #region IIdentity 成员

        public string AuthenticationType
        {
            get 
            {
                // Constant for both constructors, so callers cannot tell anonymous from signed-in
                // identities by this value.
                return "ForTest";
            }
        }

        public bool IsAuthenticated
        {
            get 
            {
                return isAuthenticated;
            }
        }

        public string Name
        {
            get 
            {
                return userName;
            }
        }

        #endregion
    }
}
