/*
 * Gives tests reflective access to the non-public members of EntityBase<T>. The static constructor
 * resolves the shadowed type once per closed T into m_privateType. AttachShadow or the constructor
 * then wraps a live entity in a PrivateObject bound to that type. Capitalised members forward by
 * compiled name (get_X, set_X or the method name) through Invoke, whose parallel type and argument
 * arrays pick the overload. Lower-case members read and write fields through GetField and
 * SetField. All instance members go through m_privateObject, so an entity must be attached before
 * any of them is used.
 */
namespace Dorteza.MiniAccess
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    ///Dorteza.MiniAccess.EntityBase`1 的访问器
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.EntityBase`1")]
    public class EntityBase_Accessor<T> : BaseShadow where T : new()
    {
        /// <summary>
        /// Runs once per closed accessor type, before the constructor or any static member can use
        /// m_privateType. For T = Order, MakeGenericType builds EntityBase_Accessor&lt;Order&gt;.
        /// BaseShadow.GetTargetType maps that type to the type it shadows, and PrivateType looks up
        /// that type's FullName in the named assembly. A load failure here comes back as
        /// TypeInitializationException on each later use of this accessor type.
        /// </summary>
        static EntityBase_Accessor()
        {
            string assemblyName;
            System.Type genericType;
            System.Type[] typeArguments;
            assemblyName = "Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            genericType = typeof(EntityBase_Accessor<>);
            typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            m_privateType = new PrivateType(assemblyName, BaseShadow.GetTargetType(genericType.MakeGenericType(typeArguments)).FullName);
        }

        public EntityBase_Accessor(PrivateObject accessingObject) : 
                base(accessingObject)
        {
        }
        
        #region 类字段

        /// <summary>
        /// Static fields of a generic class exist separately for each T, so every closed accessor
        /// holds its own PrivateType.
        /// </summary>
        protected static PrivateType m_privateType;

        #endregion

        #region 静态访问器

        /// <summary>
        ///为类获取未初始化的对象。
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Hands back the PrivateType itself rather than an object, for static reflective calls
            // on the shadowed type.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///根据指定的对象创建新的访问器。
        ///</summary>
        public static EntityBase_Accessor<T> AttachShadow(object accessingObject)
        {
            // The new PrivateObject wraps accessingObject itself and uses m_privateType for member
            // lookup.
            return new EntityBase_Accessor<T>(new PrivateObject(accessingObject, EntityBase_Accessor<T>.m_privateType));
        }

        #endregion

        /// <summary>
        ///IsNew 的访问器
        ///</summary>
        [ShadowingAttribute("IsNew")]
        public bool IsNew{
            // Property getters compile to methods named get_X, so this call runs the getter's own
            // code. The empty arrays select the parameterless overload, and the object result is
            // unboxed to bool.
            [ShadowingAttribute("get_IsNew@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((bool)(this.m_privateObject.Invoke("get_IsNew", types, args)));
            }
            // types and args line up by index: types[0] is used to find set_IsNew and args[0]
            // carries the boxed value.
            [ShadowingAttribute("set_IsNew@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(bool);
                args[0] = value;
                this.m_privateObject.Invoke("set_IsNew", types, args);
            }
        }
        
        /// <summary>
        ///IsDelete 的访问器
        ///</summary>
        [ShadowingAttribute("IsDelete")]
        public bool IsDelete{
            // Goes through the property methods, unlike the isDelete member further down, which
            // touches only the field.
            [ShadowingAttribute("get_IsDelete@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((bool)(this.m_privateObject.Invoke("get_IsDelete", types, args)));
            }
            [ShadowingAttribute("set_IsDelete@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(bool);
                args[0] = value;
                this.m_privateObject.Invoke("set_IsDelete", types, args);
            }
        }
        
        /// <summary>
        ///Save 的访问器
        ///</summary>
        [ShadowingAttribute("Save@0")]
        public virtual int Save()
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[0];
            args = new object[0];
            // Save takes no parameters, and its int result is unboxed from the object that Invoke
            // returns.
            return ((int)(this.m_privateObject.Invoke("Save", types, args)));
        }
        
        /// <summary>
        ///OldPropertyValues 的访问器
        ///</summary>
        [ShadowingAttribute("OldPropertyValues")]
        public System.Collections.Generic.IDictionary<string, object> OldPropertyValues{
            // The result is only cast to the interface, so null passes through and a
            // non-dictionary value makes the cast throw.
            [ShadowingAttribute("get_OldPropertyValues@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((System.Collections.Generic.IDictionary<string, object>)(this.m_privateObject.Invoke("get_OldPropertyValues", types, args)));
            }
        }
        
        /// <summary>
        ///ChangePropertyValue 的访问器
        ///</summary>
        [ShadowingAttribute("ChangePropertyValue@2")]
        public void ChangePropertyValue(string property, object value)
        {
            System.Type[] types;
            object[] args;
            // The declared (string, object) pair picks the overload, not the runtime type of
            // value.
            types = new System.Type[2];
            args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(object);
            args[0] = property;
            // An accessor passed as value is swapped for its Target, so the entity receives the
            // wrapped object rather than the accessor. Null and plain values go through unchanged.
            object target = value;
            if (value != null)
            {
                BaseShadow shadow = value as BaseShadow;
                if (shadow != null)
                {
                    target = shadow.Target;
                }
            }
            args[1] = target;
            this.m_privateObject.Invoke("ChangePropertyValue", types, args);
        }
        
        /// <summary>
        ///GetOldKeyValues 的访问器
        ///</summary>
        [ShadowingAttribute("GetOldKeyValues@1")]
        public object[] GetOldKeyValues(TableMap tableMap)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            // The parameter is the real TableMap, not TableMap_Accessor, so a test holding an
            // accessor passes its Target.
            types[0] = typeof(TableMap);
            args[0] = tableMap;
            return ((object[])(this.m_privateObject.Invoke("GetOldKeyValues", types, args)));
        }
        
        /// <summary>
        ///access 的访问器
        ///</summary>
        [ShadowingAttribute("access")]
        public AccessBase access{
            get {
                return ((AccessBase)(this.m_privateObject.GetField("access")));
            }
            set {
                this.m_privateObject.SetField("access", value);
            }
        }
        
        /// <summary>
        ///isNew 的访问器
        ///</summary>
        [ShadowingAttribute("isNew")]
        public bool isNew{
            get {
                // Reading or writing the backing field skips get_IsNew and set_IsNew, so a test
                // can set the flag without running any logic those methods hold.
                return ((bool)(this.m_privateObject.GetField("isNew")));
            }
            set {
                this.m_privateObject.SetField("isNew", value);
            }
        }
        
        /// <summary>
        ///isDelete 的访问器
        ///</summary>
        [ShadowingAttribute("isDelete")]
        public bool isDelete{
            get {
                return ((bool)(this.m_privateObject.GetField("isDelete")));
            }
            set {
                this.m_privateObject.SetField("isDelete", value);
            }
        }
        
        /// <summary>
        ///oldPropertyValues 的访问器
        ///</summary>
        [ShadowingAttribute("oldPropertyValues")]
        public System.Collections.Generic.IDictionary<string, object> oldPropertyValues{
            get {
                object val = this.m_privateObject.GetField("oldPropertyValues");
                System.Type type = typeof(System.Collections.Generic.IDictionary<string, object>);
                // Wraps the value in an accessor only when the declared type derives from
                // BaseShadow. IDictionary<string, object> is an interface, so IsSubclassOf returns
                // false and the raw dictionary is returned.
                if (type.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo mi = type.GetMethod("AttachShadow");
                    val = mi.Invoke(null, new object[] {val});
                }
                return ((System.Collections.Generic.IDictionary<string, object>)(val));
            }
            set {
                // The given dictionary reference is stored in the field as it is, so the entity
                // and the test then share that one object.
                this.m_privateObject.SetField("oldPropertyValues", value);
            }
        }
    }
}
