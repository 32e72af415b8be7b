/*
 * Lets test code reach non-public members of Dorteza.MiniAccess.AccessBase through reflection,
 * working on a target object held in the inherited m_privateObject. Each method fills a
 * parameter-type array and an argument array, adds T as the type argument for generic members, and
 * calls Invoke with the member's name; the parameter types pick the overload. Arguments that are
 * themselves shadows are unwrapped to their Target first, and results are cast back to the
 * declared type. Static members go through m_privateType instead, which the static constructor
 * sets before AttachShadow or any static member can be used.
 */
namespace Dorteza.MiniAccess
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.AccessBase")]
    public class AccessBase_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        /// <summary>
        /// Reflection handle to the shadowed type, shared by every accessor; AttachShadow pairs
        /// targets with it, and the static tableMaps property reads and writes through it.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        public AccessBase_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) :
                base(privateObject) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// The new PrivateObject pairs the given target with m_privateType, so the member lookups
        /// below are made on the shadowed type and the calls act on that target.
        /// </summary>
        public static AccessBase_Accessor AttachShadow(object target) {
            return new AccessBase_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        static AccessBase_Accessor() {
            // The type is found by its assembly-qualified name string, so the lookup depends on
            // the assembly name, version and namespace written here matching those of AccessBase.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.AccessBase");
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetTableMap@1")]
        public TableMap GetTableMap(System.Type entityType) {
            // One-element arrays: the Type entry selects the GetTableMap(Type) overload on the
            // target, and the argument is passed through unchanged.
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(System.Type);
            args[0] = entityType;
            // Invoke returns object; the cast throws InvalidCastException if the target returns
            // something other than a TableMap, while a null result passes through as null.
            return ((TableMap)(this.m_privateObject.Invoke("GetTableMap", parameterTypes, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetDatabase@0")]
        public Database GetDatabase() {
            // Empty arrays select the parameterless overload.
            System.Type[] parameterTypes = new System.Type[0];
            object[] args = new object[0];
            return ((Database)(this.m_privateObject.Invoke("GetDatabase", parameterTypes, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteEntity@1")]
        public virtual int DeleteEntity<T>(params object[] keys) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            // The params array goes in as one object[] argument, matching the target's single
            // declared parameter; for example DeleteEntity<Order>(1, 2) sends args = { new
            // object[] { 1, 2 } }.
            parameterTypes[0] = typeof(object[]);
            args[0] = keys;
            System.Type[] typeArguments = new System.Type[1];
            // Supplying T closes the generic method on the target before it is invoked.
            typeArguments[0] = typeof(T);
            // The unboxing cast requires the target to return an int; a null or differently typed
            // result throws here.
            return ((int)(this.m_privateObject.Invoke("DeleteEntity", parameterTypes, args, typeArguments)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteEntities@2")]
        public virtual int DeleteEntities<T>(string conditions, params object[] parameterValues) {
            // conditions and parameterValues keep their positions, and parameterValues travels as
            // a single array-typed argument.
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(string);
            parameterTypes[1] = typeof(object[]);
            args[0] = conditions;
            args[1] = parameterValues;
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            return ((int)(this.m_privateObject.Invoke("DeleteEntities", parameterTypes, args, typeArguments)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("InsertEntity@1")]
        public virtual int InsertEntity<T>(T t) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            // The declared parameter type comes from T through GetTargetType, so when T is an
            // accessor type the lookup uses the type it shadows, matching the unwrapping of the
            // argument below.
            parameterTypes[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T));
            object argument;
            // null passes through as null; a shadow is replaced by its Target so the real method
            // receives the underlying entity; any other value is passed as it is.
            if ((((object)(t)) != null)) {
                object entity = ((object)(t));
                Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow shadow = entity as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow;
                if ((entity is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    argument = entity;
                }
            }
            else {
                argument = ((object)(t));
            }
            args[0] = argument;
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            return ((int)(this.m_privateObject.Invoke("InsertEntity", parameterTypes, args, typeArguments)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateEntity@2")]
        public int UpdateEntity<T>(T t, params object[] keys) {
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            // Same unwrapping as InsertEntity; keys travel as the second, array-typed argument.
            parameterTypes[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T));
            parameterTypes[1] = typeof(object[]);
            object argument;
            if ((((object)(t)) != null)) {
                object entity = ((object)(t));
                Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow shadow = entity as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow;
                if ((entity is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    argument = entity;
                }
            }
            else {
                argument = ((object)(t));
            }
            args[0] = argument;
            args[1] = keys;
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            return ((int)(this.m_privateObject.Invoke("UpdateEntity", parameterTypes, args, typeArguments)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@2")]
        public System.Collections.Generic.IList<T> SearchEntities<T>(string condition, params object[] parameterValues) {
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(string);
            parameterTypes[1] = typeof(object[]);
            args[0] = condition;
            args[1] = parameterValues;
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            // The result is the list object the target method built.
            object result = this.m_privateObject.Invoke("SearchEntities", parameterTypes, args, typeArguments);
            System.Type resultType = typeof(System.Collections.Generic.IList<T>);
            // IList<T> is an interface, and an interface is never a subclass of a class, so this
            // test is false and the list is cast as returned.
            if ((resultType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)))) {
                System.Reflection.MethodInfo attachMethod = resultType.GetMethod("AttachShadow");
                object[] attachArgs = new object[1];
                attachArgs[0] = result;
                result = ((object)(attachMethod.Invoke(null, attachArgs)));
            }
            return ((System.Collections.Generic.IList<T>)(result));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LoadFromReader@2")]
        public void LoadFromReader<T>(T t, System.Data.IDataReader reader) {
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            // Same unwrapping as InsertEntity, so the target method fills the entity passed in, or
            // the Target of a shadow passed in.
            parameterTypes[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T));
            parameterTypes[1] = typeof(System.Data.IDataReader);
            object argument;
            if ((((object)(t)) != null)) {
                object entity = ((object)(t));
                Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow shadow = entity as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow;
                if ((entity is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    argument = entity;
                }
            }
            else {
                argument = ((object)(t));
            }
            args[0] = argument;
            args[1] = reader;
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            // There is no return value; whatever LoadFromReader does is visible only through the
            // entity or reader passed in.
            this.m_privateObject.Invoke("LoadFromReader", parameterTypes, args, typeArguments);
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("database")]
        public Database database {
            get {
                // Reads the private instance field of the wrapped target by name; the setter
                // replaces that field on the same object.
                return ((Database)(this.m_privateObject.GetField("database")));
            }
            set {
                this.m_privateObject.SetField("database", value);
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("tableMaps")]
        public static System.Collections.Generic.IDictionary<string, TableMap> tableMaps {
            get {
                // A static field, read through m_privateType rather than the wrapped object, so
                // one value is seen by every AccessBase instance and the setter changes it for all
                // of them.
                object result = ((object)(AccessBase_Accessor.m_privateType.GetStaticField("tableMaps")));
                System.Type resultType = typeof(System.Collections.Generic.IDictionary<string, TableMap>);
                // IDictionary<string, TableMap> is an interface, so this test is false and the
                // value is cast as returned.
                if ((resultType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)))) {
                    System.Reflection.MethodInfo attachMethod = resultType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = result;
                    result = ((object)(attachMethod.Invoke(null, attachArgs)));
                }
                return ((System.Collections.Generic.IDictionary<string, TableMap>)(result));
            }
            set {
                AccessBase_Accessor.m_privateType.SetStaticField("tableMaps", value);
            }
        }
    }
}
