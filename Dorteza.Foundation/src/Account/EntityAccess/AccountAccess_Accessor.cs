/*
 * Gives tests reflective access to static members of Dorteza.Account.EntityAccess.AccountAccess.
 * Both shadowed methods call through the static PrivateType with InvokeStatic, so they need no
 * attached instance; the constructor and AttachShadow serve only instance-based use.
 */
namespace Dorteza.Account.EntityAccess
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("Dorteza.Account.EntityAccess.AccountAccess")]
    public class AccountAccess_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static AccountAccess_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.EntityAccess.AccountAccess");
        }

        public AccountAccess_Accessor(PrivateObject target)
            : base(target)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static AccountAccess_Accessor AttachShadow(object target)
        {
            return new AccountAccess_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("GetInstance@0")]
        public static Dorteza.Account.EntityAccess.AccountAccess GetInstance()
        {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // Returns the real AccountAccess object, not an accessor; pass it to AttachShadow to
            // reach its members through reflection.
            return ((Dorteza.Account.EntityAccess.AccountAccess)(m_privateType.InvokeStatic("GetInstance", types, args)));
        }

        [ShadowingAttribute("GetConnectionString@0")]
        public static string GetConnectionString()
        {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // Empty type and argument arrays match only the parameterless GetConnectionString.
            return ((string)(m_privateType.InvokeStatic("GetConnectionString", types, args)));
        }
    }
}
