/*
 * Gives test code access by reflection to the ColumnMapType enum in the Dorteza.MiniAccess
 * assembly, using the MSTest PrivateType and PrivateObject helpers. The static constructor
 * resolves the type once into m_privateType, and the constructors, AttachShadow and the static
 * properties all read that shared field. An instance wraps one enum value, exposed through
 * value__, while PrimaryKeyMap, PropertyMap and ManyToOneMap read the enum's members by name.
 */
namespace Dorteza.MiniAccess
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.ColumnMapType")]
    public class ColumnMapType_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        public ColumnMapType_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) :
                base(privateObject) {
        }

        /// <summary>
        /// Creates a fresh instance of the shadowed type with no arguments; m_privateType is
        /// already set here because the static constructor runs before any instance constructor.
        /// </summary>
        public ColumnMapType_Accessor() :
                base(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, (object[])null)) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Passing m_privateType makes member lookups resolve against ColumnMapType rather than
        /// whatever runtime type the target has.
        /// </summary>
        public static ColumnMapType_Accessor AttachShadow(object target) {
            return new ColumnMapType_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        static ColumnMapType_Accessor() {
            // The lookup uses this exact assembly-qualified name, so an assembly identity that
            // does not match makes type initialization fail the first time the class is used.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.ColumnMapType");
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value__")]
        public int value__ {
            get {
                // value__ is the enum's underlying integer field, so this cast holds only while
                // the underlying type is int.
                return ((int)(this.m_privateObject.GetField("value__")));
            }
            set {
                this.m_privateObject.SetField("value__", value);
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PrimaryKeyMap")]
        public static ColumnMapType PrimaryKeyMap {
            get {
                // The member is fetched by its name string, so renaming the enum member surfaces
                // only as a failure at access time.
                return ((ColumnMapType)(ColumnMapType_Accessor.m_privateType.GetStaticField("PrimaryKeyMap")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyMap")]
        public static ColumnMapType PropertyMap {
            get {
                return ((ColumnMapType)(ColumnMapType_Accessor.m_privateType.GetStaticField("PropertyMap")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ManyToOneMap")]
        public static ColumnMapType ManyToOneMap {
            get {
                return ((ColumnMapType)(ColumnMapType_Accessor.m_privateType.GetStaticField("ManyToOneMap")));
            }
        }
    }
}
