/*
 * Gives tests a reflective handle on OrMapException. The static constructor loads the type by
 * assembly and full name into m_privateType, and AttachShadow wraps an existing exception in a
 * PrivateObject bound to that type. No exception members are forwarded here, so tests work through
 * ShadowedType or the wrapped PrivateObject.
 */
namespace Dorteza.MiniAccess
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    ///Dorteza.MiniAccess.OrMapException 的访问器
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.OrMapException")]
    public class OrMapException_Accessor : BaseShadow
    {
        static OrMapException_Accessor()
        {
            // If the type cannot be loaded, the first use of this accessor throws
            // TypeInitializationException.
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.OrMapException");
        }

        public OrMapException_Accessor(PrivateObject accessingObject) : 
                base(accessingObject)
        {
        }
        
        #region 类字段

        protected static PrivateType m_privateType;

        #endregion

        #region 静态访问器

        /// <summary>
        ///为类获取未初始化的对象。
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///根据指定的对象创建新的访问器。
        ///</summary>
        public static OrMapException_Accessor AttachShadow(object accessingObject)
        {
            return new OrMapException_Accessor(new PrivateObject(accessingObject, OrMapException_Accessor.m_privateType));
        }

        #endregion
    }
}
