/*
 * Exposes the non-public members of Dorteza.Account.EntityAccess.AccountContextEntity to unit
 * tests by forwarding each call through reflection. One PrivateType, resolved once in the static
 * constructor, serves every static call. Each accessor instance wraps a PrivateObject that targets
 * one real entity, and all the instance properties and methods forward to it. A test gets an
 * accessor either by passing an existing PrivateObject to the constructor or by handing a live
 * entity to AttachShadow. Properties forward to the entity's getters and setters by method name,
 * while the lower-case members further down read and write its private fields directly.
 */
namespace Dorteza.Account.EntityAccess
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///AccountContextEntity Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.Account.EntityAccess.AccountContextEntity")]
    public class AccountContextEntity_Accessor : BaseShadow
    {

        /// <summary>
        /// Shared by every accessor instance and by all static wrappers; it is assigned exactly
        /// once, in the static constructor, before any member of this class can run.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Runs before the first use of any member of this class, so every static wrapper can rely
        /// on m_privateType being set.
        /// </summary>
        static AccountContextEntity_Accessor()
        {
            // The type is found by assembly display name and full type name. If the
            // Dorteza.Foundation assembly cannot be loaded under this exact name and version, the
            // exception escapes the type initializer and surfaces as a TypeInitializationException
            // on first use of the class, and the class stays unusable for the rest of the process.
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.EntityAccess.AccountContextEntity");
        }

        #region Constructor

        /// <summary>
        ///Initialize a shadow accessor using an already created PrivateObject
        ///</summary>
        public AccountContextEntity_Accessor(PrivateObject a): base(a)
        {
        }

        #endregion

        #region Shadow Type

        /// <summary>
        ///Type to be shadowed by this accessor
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the single shared PrivateType rather than a new one, so anything a caller
            // does with it affects every accessor.
            get
            {
                return m_privateType;
            }
        }

        #endregion

        #region Attach Shadow

        /// <summary>
        ///Attach this accessor to an already created shadowed object.
        ///</summary>
        public static AccountContextEntity_Accessor AttachShadow(System.Object a)
        {
            // Wraps an existing entity in a new PrivateObject bound to the shadowed type, so
            // member lookups resolve against AccountContextEntity. The accessor works on that same
            // live object: changes made through it are seen by any other reference to the entity.
            return new AccountContextEntity_Accessor(new PrivateObject(a, m_privateType));
        }

        #endregion

        #region Private to Public accessor wrappers

        /// <summary>
        ///Id Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("Id")]
        public int Id
        {
            // The text after the @ in each ShadowingAttribute name matches the parameter count of
            // the wrapped method: 0 for a getter and 1 for a setter.
            [ShadowingAttribute("get_Id@0")]
            get
            {
                // Empty arrays pick the parameterless overload; Invoke matches the target by name
                // plus this exact list of parameter types.
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // The boxed result is unboxed to int, so a getter that returned another type would
                // throw InvalidCastException at this cast.
                return (int)m_privateObject.Invoke("get_Id", paramTypes, parameters);
            }
            // Marked @1 because set_Id takes the single value argument.
            [ShadowingAttribute("set_Id@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                // The parameter type is given explicitly instead of being read from value, so
                // method lookup does not depend on the runtime type of the argument.
                paramTypes[0] = typeof(int);
                parameters[0] = value;
                // The setter returns void, so the result of Invoke is discarded.
                m_privateObject.Invoke("set_Id", paramTypes, parameters);
            }
        }

        /// <summary>
        ///Name Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("Name")]
        public string Name
        {
            // Same forwarding pattern as Id, this time with a reference-type result.
            [ShadowingAttribute("get_Name@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // A cast to string lets a null Name pass through unchanged instead of throwing.
                return (string)m_privateObject.Invoke("get_Name", paramTypes, parameters);
            }
            [ShadowingAttribute("set_Name@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                // Declaring typeof(string) lets a null value still resolve set_Name, because the
                // type cannot be taken from a null argument.
                paramTypes[0] = typeof(string);
                parameters[0] = value;
                m_privateObject.Invoke("set_Name", paramTypes, parameters);
            }
        }

        /// <summary>
        ///Title Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("Title")]
        public string Title
        {
            // Forwards to get_Title on the wrapped entity through the same PrivateObject used by
            // every other instance member.
            [ShadowingAttribute("get_Title@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Null passes through this string cast just as it does for Name.
                return (string)m_privateObject.Invoke("get_Title", paramTypes, parameters);
            }
            [ShadowingAttribute("set_Title@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                // The declared string type keeps lookup working when the test assigns a null
                // Title.
                paramTypes[0] = typeof(string);
                parameters[0] = value;
                m_privateObject.Invoke("set_Title", paramTypes, parameters);
            }
        }

        /// <summary>
        ///EnablePasswordRetrieval Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("EnablePasswordRetrieval")]
        public bool EnablePasswordRetrieval
        {
            // The first of four boolean flags that all follow one pattern: invoke by name, then
            // unbox to bool.
            [ShadowingAttribute("get_EnablePasswordRetrieval@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Unboxing to bool throws if the entity getter returns null or a value of a
                // different type.
                return (bool)m_privateObject.Invoke("get_EnablePasswordRetrieval", paramTypes, parameters);
            }
            [ShadowingAttribute("set_EnablePasswordRetrieval@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                // The bool argument is boxed into the parameters array, and typeof(bool) picks the
                // one-argument setter.
                paramTypes[0] = typeof(bool);
                parameters[0] = value;
                m_privateObject.Invoke("set_EnablePasswordRetrieval", paramTypes, parameters);
            }
        }

        /// <summary>
        ///EnablePasswordReset Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("EnablePasswordReset")]
        public bool EnablePasswordReset
        {
            // Forwards to get_EnablePasswordReset with no arguments.
            [ShadowingAttribute("get_EnablePasswordReset@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Unboxed the same way as EnablePasswordRetrieval.
                return (bool)m_privateObject.Invoke("get_EnablePasswordReset", paramTypes, parameters);
            }
            [ShadowingAttribute("set_EnablePasswordReset@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(bool);
                // Sets the flag through the entity setter, so any logic in that setter runs,
                // unlike the field accessor enablePasswordReset below.
                parameters[0] = value;
                m_privateObject.Invoke("set_EnablePasswordReset", paramTypes, parameters);
            }
        }

        /// <summary>
        ///RequiresQuestionAndAnswer Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("RequiresQuestionAndAnswer")]
        public bool RequiresQuestionAndAnswer
        {
            // Forwards to get_RequiresQuestionAndAnswer on the wrapped instance.
            [ShadowingAttribute("get_RequiresQuestionAndAnswer@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // The returned object must be a boxed bool for this unboxing to succeed.
                return (bool)m_privateObject.Invoke("get_RequiresQuestionAndAnswer", paramTypes, parameters);
            }
            [ShadowingAttribute("set_RequiresQuestionAndAnswer@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(bool);
                // The boxed flag is handed to the entity setter as its only argument.
                parameters[0] = value;
                m_privateObject.Invoke("set_RequiresQuestionAndAnswer", paramTypes, parameters);
            }
        }

        /// <summary>
        ///RequiresUniqueEmail Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("RequiresUniqueEmail")]
        public bool RequiresUniqueEmail
        {
            // The last of the boolean wrappers; reads go through get_RequiresUniqueEmail.
            [ShadowingAttribute("get_RequiresUniqueEmail@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Unboxes the getter result to bool.
                return (bool)m_privateObject.Invoke("get_RequiresUniqueEmail", paramTypes, parameters);
            }
            [ShadowingAttribute("set_RequiresUniqueEmail@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                // Selects set_RequiresUniqueEmail(bool) by its declared parameter type.
                paramTypes[0] = typeof(bool);
                parameters[0] = value;
                m_privateObject.Invoke("set_RequiresUniqueEmail", paramTypes, parameters);
            }
        }

        /// <summary>
        ///PasswordFormat Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("PasswordFormat")]
        public string PasswordFormat
        {
            // PasswordFormat is exposed here as a string, so the cast below depends on the entity
            // property also being typed as string.
            [ShadowingAttribute("get_PasswordFormat@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // A null format is returned as null instead of throwing.
                return (string)m_privateObject.Invoke("get_PasswordFormat", paramTypes, parameters);
            }
            [ShadowingAttribute("set_PasswordFormat@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(string);
                // The value is passed as-is and the accessor does not check it; any validation
                // happens in the entity setter, if there is any.
                parameters[0] = value;
                m_privateObject.Invoke("set_PasswordFormat", paramTypes, parameters);
            }
        }

        /// <summary>
        ///MaxInvalidPasswordAttempts Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("MaxInvalidPasswordAttempts")]
        public int MaxInvalidPasswordAttempts
        {
            // The first of four integer settings, each forwarded by name and unboxed to int.
            [ShadowingAttribute("get_MaxInvalidPasswordAttempts@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Unboxing needs an exact boxed int: a boxed long or short would throw
                // InvalidCastException even if the value would fit.
                return (int)m_privateObject.Invoke("get_MaxInvalidPasswordAttempts", paramTypes, parameters);
            }
            [ShadowingAttribute("set_MaxInvalidPasswordAttempts@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(int);
                // No range checks here, so zero or a negative count reaches the entity setter
                // unchanged.
                parameters[0] = value;
                m_privateObject.Invoke("set_MaxInvalidPasswordAttempts", paramTypes, parameters);
            }
        }

        /// <summary>
        ///PasswordAttemptWindow Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("PasswordAttemptWindow")]
        public int PasswordAttemptWindow
        {
            // Forwards to get_PasswordAttemptWindow; this class does not define the unit of the
            // value.
            [ShadowingAttribute("get_PasswordAttemptWindow@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Returns the getter result unboxed to int.
                return (int)m_privateObject.Invoke("get_PasswordAttemptWindow", paramTypes, parameters);
            }
            [ShadowingAttribute("set_PasswordAttemptWindow@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(int);
                // The int is boxed into the one-element parameters array for
                // set_PasswordAttemptWindow.
                parameters[0] = value;
                m_privateObject.Invoke("set_PasswordAttemptWindow", paramTypes, parameters);
            }
        }

        /// <summary>
        ///MinRequiredPasswordLength Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("MinRequiredPasswordLength")]
        public int MinRequiredPasswordLength
        {
            // Forwards to get_MinRequiredPasswordLength on the wrapped entity.
            [ShadowingAttribute("get_MinRequiredPasswordLength@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Unboxes the length returned by the entity.
                return (int)m_privateObject.Invoke("get_MinRequiredPasswordLength", paramTypes, parameters);
            }
            [ShadowingAttribute("set_MinRequiredPasswordLength@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(int);
                // Passes the value straight through to set_MinRequiredPasswordLength, with no
                // bounds applied here.
                parameters[0] = value;
                m_privateObject.Invoke("set_MinRequiredPasswordLength", paramTypes, parameters);
            }
        }

        /// <summary>
        ///MinRequiredPasswordSymbols Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("MinRequiredPasswordSymbols")]
        public int MinRequiredPasswordSymbols
        {
            // Forwards to get_MinRequiredPasswordSymbols; it follows the same pattern as the
            // length setting above.
            [ShadowingAttribute("get_MinRequiredPasswordSymbols@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // Unboxes the symbol count to int.
                return (int)m_privateObject.Invoke("get_MinRequiredPasswordSymbols", paramTypes, parameters);
            }
            [ShadowingAttribute("set_MinRequiredPasswordSymbols@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(int);
                // Any int, including a negative one, is forwarded unchanged.
                parameters[0] = value;
                m_privateObject.Invoke("set_MinRequiredPasswordSymbols", paramTypes, parameters);
            }
        }

        /// <summary>
        ///PasswordStrengthRegularExpression Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("PasswordStrengthRegularExpression")]
        public string PasswordStrengthRegularExpression
        {
            // The expression is only stored and returned here; nothing in this class compiles or
            // runs it.
            [ShadowingAttribute("get_PasswordStrengthRegularExpression@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] parameters = new object[0];
                // A string cast, so a null expression comes back as null.
                return (string)m_privateObject.Invoke("get_PasswordStrengthRegularExpression", paramTypes, parameters);
            }
            [ShadowingAttribute("set_PasswordStrengthRegularExpression@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] parameters = new object[1];
                paramTypes[0] = typeof(string);
                // Because of the explicit typeof(string), a null or empty pattern still finds
                // set_PasswordStrengthRegularExpression.
                parameters[0] = value;
                m_privateObject.Invoke("set_PasswordStrengthRegularExpression", paramTypes, parameters);
            }
        }

        /// <summary>
        ///GetRegisterUserEntities Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("GetRegisterUserEntities@0")]
        public System.Collections.Generic.IList<global::Dorteza.Account.EntityAccess.RegisterUserEntity> GetRegisterUserEntities()
        {
            // The only instance method wrapper; it calls GetRegisterUserEntities on the wrapped
            // entity with no arguments.
            Type[] paramTypes = new Type[0];
            object[] parameters = new object[0];
            // Returns whatever list object the entity returns, cast to IList of
            // RegisterUserEntity; a null result passes through, while a result that is not that
            // list type throws InvalidCastException.
            return (System.Collections.Generic.IList<global::Dorteza.Account.EntityAccess.RegisterUserEntity>)m_privateObject.Invoke("GetRegisterUserEntities", paramTypes, parameters);
        }


        /// <summary>
        ///Fetch Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("Fetch@1")]
        public static global::Dorteza.Account.EntityAccess.AccountContextEntity Fetch(int id)
        {
            // Static wrappers need no entity instance: they go through the shared PrivateType and
            // work before any accessor object exists.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(int);
            parameters[0] = id;
            // InvokeStatic calls the static Fetch(int) on AccountContextEntity; its result,
            // including null, is returned without checks.
            return (global::Dorteza.Account.EntityAccess.AccountContextEntity)m_privateType.InvokeStatic("Fetch", paramTypes, parameters);
        }

        /// <summary>
        ///Delete Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("Delete@1")]
        public static int Delete(int id)
        {
            // Same argument setup as Fetch, but the target returns an int.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(int);
            parameters[0] = id;
            // Unboxes the int from Delete, so a null or non-int result throws at this cast.
            return (int)m_privateType.InvokeStatic("Delete", paramTypes, parameters);
        }

        /// <summary>
        ///FetchByName Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("FetchByName@1")]
        public static global::Dorteza.Account.EntityAccess.AccountContextEntity FetchByName(string name)
        {
            // Lookup by name; the string parameter type is fixed so that a null name can still be
            // forwarded.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(string);
            parameters[0] = name;
            // Returns the entity from FetchByName, or null if that method returns null.
            return (global::Dorteza.Account.EntityAccess.AccountContextEntity)m_privateType.InvokeStatic("FetchByName", paramTypes, parameters);
        }

        /// <summary>
        ///DeleteByName Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("DeleteByName@1")]
        public static int DeleteByName(string name)
        {
            // Builds the same one-string argument list as FetchByName.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(string);
            parameters[0] = name;
            // Unboxes the int result of DeleteByName.
            return (int)m_privateType.InvokeStatic("DeleteByName", paramTypes, parameters);
        }

        /// <summary>
        ///FetchByTitle Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("FetchByTitle@1")]
        public static global::Dorteza.Account.EntityAccess.AccountContextEntity FetchByTitle(string title)
        {
            // Same shape as FetchByName, keyed on the title.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(string);
            parameters[0] = title;
            // Casts the static result back to AccountContextEntity.
            return (global::Dorteza.Account.EntityAccess.AccountContextEntity)m_privateType.InvokeStatic("FetchByTitle", paramTypes, parameters);
        }

        /// <summary>
        ///DeleteByTitle Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("DeleteByTitle@1")]
        public static int DeleteByTitle(string title)
        {
            // The title is forwarded unchanged, and a null title is allowed through to the target.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(string);
            parameters[0] = title;
            // Unboxes the int that DeleteByTitle returns.
            return (int)m_privateType.InvokeStatic("DeleteByTitle", paramTypes, parameters);
        }

        /// <summary>
        ///GetAllEntities Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("GetAllEntities@0")]
        public static System.Collections.Generic.IList<global::Dorteza.Account.EntityAccess.AccountContextEntity> GetAllEntities()
        {
            // Empty arrays select the parameterless static GetAllEntities.
            Type[] paramTypes = new Type[0];
            object[] parameters = new object[0];
            // The list from the entity is cast to IList of AccountContextEntity; an empty list or
            // null is returned as-is.
            return (System.Collections.Generic.IList<global::Dorteza.Account.EntityAccess.AccountContextEntity>)m_privateType.InvokeStatic("GetAllEntities", paramTypes, parameters);
        }

        /// <summary>
        ///SearchEntities Accessor (wrapper) for AccountContextEntity
        ///</summary>
        [ShadowingAttribute("SearchEntities@1")]
        public static System.Collections.Generic.IList<global::Dorteza.Account.EntityAccess.AccountContextEntity> SearchEntities(string condition)
        {
            // The condition string is forwarded untouched: this wrapper does not parse, check or
            // escape it.
            Type[] paramTypes = new Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(string);
            parameters[0] = condition;
            // Returns the matches from SearchEntities as an IList of AccountContextEntity.
            return (System.Collections.Generic.IList<global::Dorteza.Account.EntityAccess.AccountContextEntity>)m_privateType.InvokeStatic("SearchEntities", paramTypes, parameters);
        }
        #endregion

        #region Field Accessors

        /// <summary>
        ///Gets or sets the id Field value
        ///</summary>
        [ShadowingAttribute("id")]
        public int id
        {
            // The lower-case members read and write the entity's private fields by name rather
            // than calling its properties.
            get
            {
                // GetField returns the stored int boxed, and it is unboxed here.
                return (int)m_privateObject.GetField("id");
            }
            set
            {
                // Writing the field directly skips any logic in set_Id, so a test can put the
                // entity into states the property setter would not produce.
                m_privateObject.SetField("id", value);
            }
        }

        /// <summary>
        ///Gets or sets the name Field value
        ///</summary>
        [ShadowingAttribute("name")]
        public string name
        {
            // Reads the private name field, which may differ from what the Name getter returns if
            // that getter transforms it.
            get
            {
                // A null field comes back as null through the string cast.
                return (string)m_privateObject.GetField("name");
            }
            set
            {
                // Stores the value straight into the field, skipping the Name setter.
                m_privateObject.SetField("name", value);
            }
        }

        /// <summary>
        ///Gets or sets the title Field value
        ///</summary>
        [ShadowingAttribute("title")]
        public string title
        {
            // Direct access to the private title field.
            get
            {
                // Returns the raw field value without going through get_Title.
                return (string)m_privateObject.GetField("title");
            }
            set
            {
                // Bypasses set_Title and any checks it may make.
                m_privateObject.SetField("title", value);
            }
        }

        /// <summary>
        ///Gets or sets the enablePasswordRetrieval Field value
        ///</summary>
        [ShadowingAttribute("enablePasswordRetrieval")]
        public bool enablePasswordRetrieval
        {
            // Reads the boolean field behind EnablePasswordRetrieval.
            get
            {
                // Unboxes the field value to bool.
                return (bool)m_privateObject.GetField("enablePasswordRetrieval");
            }
            set
            {
                // SetField needs the field name to exist on the shadowed type; a mismatched name
                // fails at run time, not at compile time.
                m_privateObject.SetField("enablePasswordRetrieval", value);
            }
        }

        /// <summary>
        ///Gets or sets the enablePasswordReset Field value
        ///</summary>
        [ShadowingAttribute("enablePasswordReset")]
        public bool enablePasswordReset
        {
            // Direct field access, the counterpart of the EnablePasswordReset property wrapper.
            get
            {
                // Returns the field value without invoking get_EnablePasswordReset.
                return (bool)m_privateObject.GetField("enablePasswordReset");
            }
            set
            {
                // The flag is written to the field without running the setter.
                m_privateObject.SetField("enablePasswordReset", value);
            }
        }

        /// <summary>
        ///Gets or sets the requiresQuestionAndAnswer Field value
        ///</summary>
        [ShadowingAttribute("requiresQuestionAndAnswer")]
        public bool requiresQuestionAndAnswer
        {
            // Field-level access to requiresQuestionAndAnswer.
            get
            {
                // Unboxes the stored flag.
                return (bool)m_privateObject.GetField("requiresQuestionAndAnswer");
            }
            set
            {
                // Writes the field directly, so no setter side effects take place.
                m_privateObject.SetField("requiresQuestionAndAnswer", value);
            }
        }

        /// <summary>
        ///Gets or sets the requiresUniqueEmail Field value
        ///</summary>
        [ShadowingAttribute("requiresUniqueEmail")]
        public bool requiresUniqueEmail
        {
            // Reads the private requiresUniqueEmail field.
            get
            {
                // Unboxes the field value to bool.
                return (bool)m_privateObject.GetField("requiresUniqueEmail");
            }
            set
            {
                // Assigns the field without going through set_RequiresUniqueEmail.
                m_privateObject.SetField("requiresUniqueEmail", value);
            }
        }

        /// <summary>
        ///Gets or sets the passwordFormat Field value
        ///</summary>
        [ShadowingAttribute("passwordFormat")]
        public string passwordFormat
        {
            // Raw access to the passwordFormat field as a string.
            get
            {
                // Null passes through this cast unchanged.
                return (string)m_privateObject.GetField("passwordFormat");
            }
            set
            {
                // Sets the field directly; a value the property setter would refuse can still be
                // stored here.
                m_privateObject.SetField("passwordFormat", value);
            }
        }

        /// <summary>
        ///Gets or sets the maxInvalidPasswordAttempts Field value
        ///</summary>
        [ShadowingAttribute("maxInvalidPasswordAttempts")]
        public int maxInvalidPasswordAttempts
        {
            // Reads the integer field behind MaxInvalidPasswordAttempts.
            get
            {
                // The field must hold an int, or this unboxing throws.
                return (int)m_privateObject.GetField("maxInvalidPasswordAttempts");
            }
            set
            {
                // Writes the count straight into the field.
                m_privateObject.SetField("maxInvalidPasswordAttempts", value);
            }
        }

        /// <summary>
        ///Gets or sets the passwordAttemptWindow Field value
        ///</summary>
        [ShadowingAttribute("passwordAttemptWindow")]
        public int passwordAttemptWindow
        {
            // Direct access to passwordAttemptWindow.
            get
            {
                // Unboxes the stored int.
                return (int)m_privateObject.GetField("passwordAttemptWindow");
            }
            set
            {
                // Skips set_PasswordAttemptWindow when storing the value.
                m_privateObject.SetField("passwordAttemptWindow", value);
            }
        }

        /// <summary>
        ///Gets or sets the minRequiredPasswordLength Field value
        ///</summary>
        [ShadowingAttribute("minRequiredPasswordLength")]
        public int minRequiredPasswordLength
        {
            // Reads the minRequiredPasswordLength field.
            get
            {
                // Unboxes the stored length.
                return (int)m_privateObject.GetField("minRequiredPasswordLength");
            }
            set
            {
                // Any int, zero or negative included, is written to the field as given.
                m_privateObject.SetField("minRequiredPasswordLength", value);
            }
        }

        /// <summary>
        ///Gets or sets the minRequiredPasswordSymbols Field value
        ///</summary>
        [ShadowingAttribute("minRequiredPasswordSymbols")]
        public int minRequiredPasswordSymbols
        {
            // Reads the minRequiredPasswordSymbols field.
            get
            {
                // Unboxes the stored count.
                return (int)m_privateObject.GetField("minRequiredPasswordSymbols");
            }
            set
            {
                // Writes the field without running the property setter.
                m_privateObject.SetField("minRequiredPasswordSymbols", value);
            }
        }

        /// <summary>
        ///Gets or sets the passwordStrengthRegularExpression Field value
        ///</summary>
        [ShadowingAttribute("passwordStrengthRegularExpression")]
        public string passwordStrengthRegularExpression
        {
            // Direct access to the stored pattern string.
            get
            {
                // Returns the field as a string; null stays null.
                return (string)m_privateObject.GetField("passwordStrengthRegularExpression");
            }
            set
            {
                // Stores the pattern directly, so it is never passed through
                // set_PasswordStrengthRegularExpression.
                m_privateObject.SetField("passwordStrengthRegularExpression", value);
            }
        }
        #endregion
    }
}
