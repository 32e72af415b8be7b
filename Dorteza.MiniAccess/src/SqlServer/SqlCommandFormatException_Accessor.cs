/*
 * Gives tests reflective access to SqlCommandFormatException. The type is loaded once into
 * m_privateType by the static constructor, and AttachShadow binds any existing instance to it
 * through a PrivateObject. Nothing beyond this wrapping is forwarded, so members of the exception
 * are reached through that PrivateObject or ShadowedType.
 */
namespace Dorteza.MiniAccess.SqlServer
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    /// <summary>
    ///Dorteza.MiniAccess.SqlServer.SqlCommandFormatException 的访问器
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.SqlCommandFormatException")]
    public class SqlCommandFormatException_Accessor : BaseShadow
    {
        static SqlCommandFormatException_Accessor()
        {
            // Looked up by full name in the named assembly. If it is not found, every use of this
            // accessor fails with TypeInitializationException.
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.SqlCommandFormatException");
        }

        public SqlCommandFormatException_Accessor(PrivateObject accessingObject) : 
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
        public static SqlCommandFormatException_Accessor AttachShadow(object accessingObject)
        {
            return new SqlCommandFormatException_Accessor(new PrivateObject(accessingObject, SqlCommandFormatException_Accessor.m_privateType));
        }

        #endregion
    }
}
