/*
 * Exposes the SqlServerAccess class to tests by reflection, inheriting the shadowed members of
 * AccessBase_Accessor. It redeclares m_privateType, ShadowedType and AttachShadow with new, so
 * these resolve against SqlServerAccess instead of the base type, and its static constructor fills
 * the field by assembly-qualified name.
 */
namespace Dorteza.MiniAccess.SqlServer
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.SqlServer.SqlServerAccess")]
    public class SqlServerAccess_Accessor : Dorteza.MiniAccess.AccessBase_Accessor
    {
        
        protected static new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        public SqlServerAccess_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) :
                base(privateObject) {
        }

        public static new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// The wrapped object is bound to SqlServerAccess, so inherited base members work on this
        /// same PrivateObject.
        /// </summary>
        public static new SqlServerAccess_Accessor AttachShadow(object target) {
            return new SqlServerAccess_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        static SqlServerAccess_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.SqlServerAccess");
        }
    }
}
