/*
 * Gives test code access to members of three types in the Dorteza.MiniAccess assembly: ColumnMap,
 * TableMapAttribute and ColumnMapAttribute. Each has a matching wrapper class built on the MSTest
 * PrivateType and PrivateObject helpers. Each wrapper's static constructor resolves its target
 * type once, by assembly display name and full type name, and AttachShadow pairs a live instance
 * with that resolved type. Wrapper properties then forward to the target by member name: getter
 * and setter methods go through Invoke, and the two lower-case properties go straight to fields
 * through GetField and SetField. No wrapper holds state beyond its static type handle and the
 * PrivateObject kept by BaseShadow.
 */
namespace Dorteza.MiniAccess
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// The string gives the full name of the wrapped type, the same name the static constructor
    /// passes to PrivateType, so the two should be changed together.
    /// </summary>
    [ShadowingAttribute("Dorteza.MiniAccess.ColumnMap")]
    public class ColumnMap_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Shared by every ColumnMap_Accessor instance and set once in the static constructor. The
        /// other two wrappers each declare their own field of this name, and static fields belong
        /// to the class that declares them, so the three handles stay separate.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static ColumnMap_Accessor()
        {
            // Resolution runs when the class is first used. If the named assembly cannot be loaded
            // or lacks the type, the exception leaves the static constructor and the runtime
            // reports it as a TypeInitializationException. Later uses of the class in that
            // application domain fail the same way.
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.ColumnMap");
        }
        
        /// <summary>
        /// Every property below forwards through the PrivateObject passed here, which BaseShadow
        /// keeps as m_privateObject. Its target must carry the members those properties name, or
        /// each call fails when it runs.
        /// </summary>
        public ColumnMap_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        /// <summary>
        /// Exposes the resolved handle so callers can build their own PrivateObject, or reach
        /// static members through PrivateType, without first having an instance.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static ColumnMap_Accessor AttachShadow(object target)
        {
            // Wraps an existing object rather than creating one. Each call returns a new wrapper,
            // but wrappers over the same target read and write that one object, so a value set
            // through one is seen by the others.
            return new ColumnMap_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ColumnName")]
        public string ColumnName
        {
            // The suffix after @ matches the argument count of the forwarded call. Getters marked
            // @0 pass empty arrays, and setters marked @1 pass one element.
            [ShadowingAttribute("get_ColumnName@0")]
            get
            {
                // Empty type and value arrays select the parameterless get_ColumnName. The lookup
                // is by exact name, so renaming the member on ColumnMap breaks this call when it
                // runs, not when it compiles.
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Invoke returns object. The string cast lets null through unchanged, while a
                // result of any other type fails here with an InvalidCastException.
                return ((string)(m_privateObject.Invoke("get_ColumnName", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_ColumnName@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                // The type array, not the value, is what picks set_ColumnName. This is why it is
                // needed: a null value carries no type that could be matched against the setter's
                // parameter.
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                // The setter's void result is discarded. Anything the target's setter throws comes
                // back to the caller through Invoke.
                m_privateObject.Invoke("set_ColumnName", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Forwards exactly as ColumnName does. Only the string literals differ, and they must
        /// match the target's method names character for character, including case.
        /// </summary>
        [ShadowingAttribute("TypeName")]
        public string TypeName
        {
            [ShadowingAttribute("get_TypeName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_TypeName", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_TypeName@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_TypeName", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("DeclareType")]
        public string DeclareType
        {
            [ShadowingAttribute("get_DeclareType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_DeclareType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DeclareType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DeclareType", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("DbType")]
        public System.Data.DbType DbType
        {
            [ShadowingAttribute("get_DbType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Unlike the string properties, this cast unboxes, so the target must return a
                // boxed System.Data.DbType. A null result would throw NullReferenceException
                // instead of passing through.
                return ((System.Data.DbType)(m_privateObject.Invoke("get_DbType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DbType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                // The signature entry is the enum type itself, and value is boxed as that enum
                // when it is stored in the object array.
                paramTypes[0] = typeof(System.Data.DbType);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DbType", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("SystemType")]
        public Type SystemType
        {
            [ShadowingAttribute("get_SystemType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Casting to Type is a reference conversion, so a null SystemType comes back as
                // null.
                return ((Type)(m_privateObject.Invoke("get_SystemType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_SystemType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                // typeof(Type) describes the setter's parameter, not the value being stored. For
                // example, assigning typeof(int) sends typeof(Type) as the signature and
                // typeof(int) as the single argument.
                paramTypes[0] = typeof(Type);
                paramValues[0] = value;
                m_privateObject.Invoke("set_SystemType", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Computed, Prec, Scale and Nullable all travel as strings through this wrapper. Any text
        /// is accepted on this side and passed on as is; whether it is checked depends only on the
        /// target's setter.
        /// </summary>
        [ShadowingAttribute("Computed")]
        public string Computed
        {
            [ShadowingAttribute("get_Computed@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Computed", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Computed@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Computed", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Length")]
        public int Length
        {
            [ShadowingAttribute("get_Length@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Unboxing needs the exact type. A target that returned, for example, a boxed long
                // would throw InvalidCastException here even though the value fits in an int.
                return ((int)(m_privateObject.Invoke("get_Length", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Length@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(int);
                // The value is boxed as int to match the typeof(int) entry. Setting 50 sends one
                // boxed 50 to set_Length.
                paramValues[0] = value;
                m_privateObject.Invoke("set_Length", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Prec is typed as string even though Length beside it is an int. A numeric precision has
        /// to be written as text, for example "10" rather than 10.
        /// </summary>
        [ShadowingAttribute("Prec")]
        public string Prec
        {
            [ShadowingAttribute("get_Prec@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Prec", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Prec@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Prec", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Scale")]
        public string Scale
        {
            [ShadowingAttribute("get_Scale@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Scale", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Scale@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Scale", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Nullable")]
        public string Nullable
        {
            [ShadowingAttribute("get_Nullable@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Nullable", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Nullable@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Nullable", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("ColumnMapType")]
        public ColumnMapType ColumnMapType
        {
            [ShadowingAttribute("get_ColumnMapType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // The property shares its name with its type. In a cast or typeof, ColumnMapType
                // is looked up as a type name, so it means the type and not this property. The
                // cast must match the runtime type that get_ColumnMapType returns.
                return ((ColumnMapType)(m_privateObject.Invoke("get_ColumnMapType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_ColumnMapType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(ColumnMapType);
                paramValues[0] = value;
                m_privateObject.Invoke("set_ColumnMapType", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Only this wrapper forwards PropertyName; ColumnMapAttribute_Accessor has no counterpart
        /// for it.
        /// </summary>
        [ShadowingAttribute("PropertyName")]
        public string PropertyName
        {
            [ShadowingAttribute("get_PropertyName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_PropertyName", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_PropertyName@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_PropertyName", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("IsInsert")]
        public bool IsInsert
        {
            [ShadowingAttribute("get_IsInsert@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // A null from get_IsInsert would throw NullReferenceException on unboxing rather
                // than read as false.
                return ((bool)(m_privateObject.Invoke("get_IsInsert", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_IsInsert@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(bool);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IsInsert", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Mirrors IsInsert, with the same signature and unboxing. If either target method changes
        /// its return type, both wrappers need the matching cast.
        /// </summary>
        [ShadowingAttribute("IsUpdate")]
        public bool IsUpdate
        {
            [ShadowingAttribute("get_IsUpdate@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsUpdate", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_IsUpdate@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(bool);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IsUpdate", paramTypes, paramValues);
            }
        }
    }
    
    /// <summary>
    /// Same wrapper shape as ColumnMap_Accessor, pointed at TableMapAttribute. All its members are
    /// strings: a read-only TableName, six settable string properties, and direct access to the
    /// tableName field.
    /// </summary>
    [ShadowingAttribute("Dorteza.MiniAccess.TableMapAttribute")]
    public class TableMapAttribute_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static TableMapAttribute_Accessor()
        {
            // Loads the same assembly but a different type. If only one wrapper's type name is
            // wrong, only that wrapper fails to initialise.
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.TableMapAttribute");
        }
        
        public TableMapAttribute_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static TableMapAttribute_Accessor AttachShadow(object target)
        {
            // Member calls made through the returned wrapper are resolved against the
            // TableMapAttribute handle held in m_privateType.
            return new TableMapAttribute_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// No setter is forwarded for TableName. Tests that need to change the stored name go
        /// through the tableName field property at the end of this class.
        /// </summary>
        [ShadowingAttribute("TableName")]
        public string TableName
        {
            [ShadowingAttribute("get_TableName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_TableName", paramTypes, paramValues)));
            }
        }
        
        [ShadowingAttribute("IdentityColumn")]
        public string IdentityColumn
        {
            [ShadowingAttribute("get_IdentityColumn@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Get and set both forward to the target every time, with no caching, so each read
                // shows the target's current value.
                return ((string)(m_privateObject.Invoke("get_IdentityColumn", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_IdentityColumn@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IdentityColumn", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("InsertCommand")]
        public string InsertCommand
        {
            [ShadowingAttribute("get_InsertCommand@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Nothing in the wrapper builds or checks command text. Whatever the target's
                // getter returns, including null, is handed back as is.
                return ((string)(m_privateObject.Invoke("get_InsertCommand", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_InsertCommand@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_InsertCommand", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("DeleteCommand")]
        public string DeleteCommand
        {
            [ShadowingAttribute("get_DeleteCommand@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_DeleteCommand", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DeleteCommand@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DeleteCommand", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// DeleteByConditionsCommand is a separate member from DeleteCommand on the target. Both
        /// lookups use the exact name, so neither one can stand in for the other.
        /// </summary>
        [ShadowingAttribute("DeleteByConditionsCommand")]
        public string DeleteByConditionsCommand
        {
            [ShadowingAttribute("get_DeleteByConditionsCommand@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_DeleteByConditionsCommand", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DeleteByConditionsCommand@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DeleteByConditionsCommand", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("UpdateCommand")]
        public string UpdateCommand
        {
            [ShadowingAttribute("get_UpdateCommand@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Same forwarding as the other command properties. Only the method names in the
                // literals tie it to the target.
                return ((string)(m_privateObject.Invoke("get_UpdateCommand", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_UpdateCommand@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_UpdateCommand", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("FetchCommand")]
        public string FetchCommand
        {
            [ShadowingAttribute("get_FetchCommand@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_FetchCommand", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_FetchCommand@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                // Setting FetchCommand to null still finds the setter, because the match comes
                // from the typeof(string) entry and not from the null value.
                m_privateObject.Invoke("set_FetchCommand", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("SearchCommand")]
        public string SearchCommand
        {
            [ShadowingAttribute("get_SearchCommand@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Reads SearchCommand through its getter, so any logic in that getter runs, unlike
                // the field access below.
                return ((string)(m_privateObject.Invoke("get_SearchCommand", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_SearchCommand@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_SearchCommand", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Reads and writes the field itself, bypassing the TableName property. The two names
        /// differ only in case, and reflection lookups here are case sensitive, so they reach
        /// different members.
        /// </summary>
        [ShadowingAttribute("tableName")]
        public string tableName
        {
            get
            {
                // A null field value comes back as null through the string cast.
                return ((string)(m_privateObject.GetField("tableName")));
            }
            set
            {
                // The field is found by name alone, so no parameter type array is needed, unlike
                // the Invoke-based setters above.
                m_privateObject.SetField("tableName", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps ColumnMapAttribute with nearly the same members as ColumnMap_Accessor. Here ColumnName
    /// is read-only, PropertyName is absent, and the columnName field is exposed directly.
    /// </summary>
    [ShadowingAttribute("Dorteza.MiniAccess.ColumnMapAttribute")]
    public class ColumnMapAttribute_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static ColumnMapAttribute_Accessor()
        {
            // Resolved independently of the other two wrappers. A failure here leaves
            // ColumnMap_Accessor and TableMapAttribute_Accessor usable.
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.ColumnMapAttribute");
        }
        
        public ColumnMapAttribute_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static ColumnMapAttribute_Accessor AttachShadow(object target)
        {
            return new ColumnMapAttribute_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ColumnName")]
        public string ColumnName
        {
            [ShadowingAttribute("get_ColumnName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Only a getter is forwarded. The one member of this class that writes columnName
                // is the field property at the end.
                return ((string)(m_privateObject.Invoke("get_ColumnName", paramTypes, paramValues)));
            }
        }
        
        [ShadowingAttribute("TypeName")]
        public string TypeName
        {
            [ShadowingAttribute("get_TypeName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_TypeName", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_TypeName@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_TypeName", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("DeclareType")]
        public string DeclareType
        {
            [ShadowingAttribute("get_DeclareType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_DeclareType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DeclareType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DeclareType", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("DbType")]
        public System.Data.DbType DbType
        {
            [ShadowingAttribute("get_DbType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Unboxes exactly as ColumnMap_Accessor.DbType does, so the target must return a
                // boxed System.Data.DbType.
                return ((System.Data.DbType)(m_privateObject.Invoke("get_DbType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DbType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(System.Data.DbType);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DbType", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("SystemType")]
        public Type SystemType
        {
            [ShadowingAttribute("get_SystemType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((Type)(m_privateObject.Invoke("get_SystemType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_SystemType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                // As in ColumnMap_Accessor, the signature entry names System.Type itself,
                // whichever Type is being stored.
                paramTypes[0] = typeof(Type);
                paramValues[0] = value;
                m_privateObject.Invoke("set_SystemType", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Computed")]
        public string Computed
        {
            [ShadowingAttribute("get_Computed@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Computed", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Computed@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Computed", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Length")]
        public int Length
        {
            [ShadowingAttribute("get_Length@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Length unboxes to int. Prec and Scale beside it stay strings and are never
                // converted by the wrapper.
                return ((int)(m_privateObject.Invoke("get_Length", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Length@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(int);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Length", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Prec")]
        public string Prec
        {
            [ShadowingAttribute("get_Prec@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Prec", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Prec@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Prec", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("Scale")]
        public string Scale
        {
            [ShadowingAttribute("get_Scale@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Scale", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Scale@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Scale", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Nullable is a string here as well, not a bool. The text is passed to set_Nullable
        /// unchanged.
        /// </summary>
        [ShadowingAttribute("Nullable")]
        public string Nullable
        {
            [ShadowingAttribute("get_Nullable@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Nullable", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Nullable@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Nullable", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("ColumnMapType")]
        public ColumnMapType ColumnMapType
        {
            [ShadowingAttribute("get_ColumnMapType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // As in ColumnMap_Accessor, the name in the cast means the type, not the property
                // of the same name.
                return ((ColumnMapType)(m_privateObject.Invoke("get_ColumnMapType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_ColumnMapType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(ColumnMapType);
                paramValues[0] = value;
                m_privateObject.Invoke("set_ColumnMapType", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("IsInsert")]
        public bool IsInsert
        {
            [ShadowingAttribute("get_IsInsert@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Unboxes to bool. A null return would throw NullReferenceException instead of
                // reading as false.
                return ((bool)(m_privateObject.Invoke("get_IsInsert", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_IsInsert@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(bool);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IsInsert", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("IsUpdate")]
        public bool IsUpdate
        {
            [ShadowingAttribute("get_IsUpdate@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Same forwarding and unboxing as IsInsert just above.
                return ((bool)(m_privateObject.Invoke("get_IsUpdate", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_IsUpdate@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(bool);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IsUpdate", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Field-level access to columnName. It is separate from the ColumnName property, which
        /// differs only in case and has no forwarded setter.
        /// </summary>
        [ShadowingAttribute("columnName")]
        public string columnName
        {
            get
            {
                // Returns null unchanged if the field holds null.
                return ((string)(m_privateObject.GetField("columnName")));
            }
            set
            {
                // Writes the field directly, so no logic in the target's properties runs when this
                // value is set.
                m_privateObject.SetField("columnName", value);
            }
        }
    }
}
