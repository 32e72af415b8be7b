/*
 * Exposes DbType's static GetMap method and its four static string fields SqlServer, SqlServerCe,
 * LocalSqlite and RemoteSqlite to tests by name, through the PrivateType resolved once in the
 * static constructor. None of these members needs an instance of the target.
 */
using System;
using System.Collections.Generic;
namespace Dorteza.HostServer {
    using System;
    /// <summary>
    /// DbType_Accessor 用于 DbType 单元测试的存根(stub)
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.DbType")]
    public class DbType_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        #region 所替代的成员
        /// <summary>
        /// Holds the resolved target type for every static member below.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static DbType_Accessor() {
            // Both the assembly name and the full type name must match the built target.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.DbType");
        }
        public DbType_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// Wraps an existing object as the shadowed type. The static members here work without it.
        /// </summary>
        public static DbType_Accessor AttachShadow(object a) {
            return new DbType_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetMap@0")]
        
        public static global::System.Collections.Generic.Dictionary<string, string> GetMap() {
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            // Calls the static GetMap with no arguments. The result is the target's own dictionary
            // object, returned as object and cast back.
            return (global::System.Collections.Generic.Dictionary<string, string>)m_privateType.InvokeStatic("GetMap", a, b);
        }
        #endregion
        /// <summary>
        /// 获取 SqlServer 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SqlServer")]
        public static string SqlServer {
            get {
                // Each field property calls GetStaticField with the field's exact name. Renaming
                // the target field means changing this string as well.
                return ((string)(m_privateType.GetStaticField("SqlServer")));
            }
        }
        /// <summary>
        /// 获取 SqlServerCe 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SqlServerCe")]
        public static string SqlServerCe {
            get {
                // Reads the static SqlServerCe value from the target type, not from any instance.
                return ((string)(m_privateType.GetStaticField("SqlServerCe")));
            }
        }
        /// <summary>
        /// 获取 LocalSqlite 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalSqlite")]
        public static string LocalSqlite {
            get {
                // Same lookup pattern as above, keyed by the name LocalSqlite.
                return ((string)(m_privateType.GetStaticField("LocalSqlite")));
            }
        }
        /// <summary>
        /// 获取 RemoteSqlite 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoteSqlite")]
        public static string RemoteSqlite {
            get {
                // Read-only here: there is no setter, so tests cannot change this field through
                // the accessor.
                return ((string)(m_privateType.GetStaticField("RemoteSqlite")));
            }
        }
    }
}
