/*
 * Gives test code access to the members of RegisterUserEntity by reflection rather than by direct
 * calls, using the MSTest helpers PrivateType and PrivateObject. One static PrivateType is built
 * once in the static constructor; it names the target type and serves the static wrappers, such as
 * Fetch, Delete and SearchEntities. Each instance wraps one target object in a PrivateObject,
 * which the base class keeps as m_privateObject. The capitalised properties call the target's
 * compiled get_ and set_ accessor methods by name. The lower-case properties at the end read and
 * write the target's fields directly. Before touching any instance member, obtain an instance
 * through AttachShadow or the PrivateObject constructor.
 */
namespace Dorteza.Account.EntityAccess
{
    /// <summary>
    /// The attribute records the full name of the type this class stands in for. Keep it in step
    /// with the type name string passed to PrivateType in the static constructor, so that both
    /// describe the same target.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Account.EntityAccess.RegisterUserEntity")]
    public class RegisterUserEntity_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        /// <summary>
        /// Holds the target type description shared by every instance and by every static wrapper.
        /// It is assigned only in the static constructor and only read elsewhere in this class. It
        /// is protected, so a derived class can reuse it.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// The static constructor runs once, before the first static member call or instance
        /// creation. Because of that, m_privateType is set before AttachShadow, ShadowedType or any
        /// static wrapper reads it. An exception thrown here would surface as a
        /// TypeInitializationException, and the class would stay unusable for the rest of the
        /// process.
        /// </summary>
        static RegisterUserEntity_Accessor()
        {
            // The first string is an assembly display name and the second is the full type name,
            // and the target type is located from this text alone. Renaming the namespace, the
            // class or the assembly therefore needs a matching change here, or the lookup fails at
            // run time instead of at compile time.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.EntityAccess.RegisterUserEntity");
        }

        /// <summary>
        /// The base constructor stores the given PrivateObject as m_privateObject, which every
        /// instance member below uses for its calls. The wrapped object has to be a
        /// RegisterUserEntity, because each member is looked up by name on it.
        /// </summary>
        public RegisterUserEntity_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) :
            base(a)
        {
        }

        /// <summary>
        /// Returns the same PrivateType that the static wrappers use. Tests can call it to reach
        /// static members of the target that this class does not wrap.
        /// </summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing object so that tests can use the shadow members on it. For example,
        /// AttachShadow(entity).Name invokes get_Name on the object passed in, and setting Name
        /// through the result invokes set_Name on that same object.
        /// </summary>
        public static RegisterUserEntity_Accessor AttachShadow(object a)
        {
            // Passing m_privateType fixes which type's members are searched, so lookups use
            // RegisterUserEntity's members and not those of whatever static type the argument
            // happens to have.
            return new RegisterUserEntity_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Guid")]
        public global::System.Guid Guid
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Guid@0")]
            get
            {
                // An empty Type array tells the lookup to pick the get_Guid overload that takes no
                // parameters.
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // Unboxing to Guid needs the call to return a boxed Guid. A null result throws
                // NullReferenceException, and a boxed value of any other type throws
                // InvalidCastException.
                return (global::System.Guid)this.m_privateObject.Invoke("get_Guid", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Guid@1")]
            set
            {
                // A one-element type array matches a setter that has exactly one parameter.
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                // The parameter type is named explicitly, so method selection does not depend on
                // the runtime type of the boxed argument. Here typeof(Guid) selects
                // set_Guid(Guid).
                _params_[0] = typeof(global::System.Guid);
                // The Guid is boxed into the object array, and the target's setter receives it as
                // a plain Guid.
                _args_[0] = value;
                this.m_privateObject.Invoke("set_Guid", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's get_AccountContextId and set_AccountContextId,
        /// using the same pattern as Guid but with int values.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AccountContextId")]
        public int AccountContextId
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_AccountContextId@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // The (int) unbox requires a boxed int exactly. A boxed long or short returned by
                // the target would throw InvalidCastException instead of converting, and a null
                // result would throw NullReferenceException.
                return (int)this.m_privateObject.Invoke("get_AccountContextId", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_AccountContextId@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                // Declaring typeof(int) selects the int overload of the setter, even if the target
                // defines other set_ methods with different parameter types.
                _params_[0] = typeof(int);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_AccountContextId", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to get_Name and set_Name on the target. Any normalisation or
        /// validation belongs to those accessors; this wrapper passes values through untouched.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Name")]
        public string Name
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Name@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // A reference cast to string lets null through, so a target that returns null
                // gives null here. The value-type properties above would throw in the same case.
                return (string)this.m_privateObject.Invoke("get_Name", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Name@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                // Because the parameter type is stated as typeof(string), the setter can still be
                // found when value is null, even though null carries no runtime type of its own.
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_Name", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's own LoweredName accessors. Any relation between
        /// Name and LoweredName is kept inside those accessors, if anywhere, and never by this
        /// class.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LoweredName")]
        public string LoweredName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LoweredName@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // The result is cast, not converted. If get_LoweredName returns mixed case, mixed
                // case comes back here unchanged.
                return (string)this.m_privateObject.Invoke("get_LoweredName", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LoweredName@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                // Setting LoweredName directly runs only set_LoweredName, and tests may use it to
                // give the target a LoweredName that does not match Name.
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_LoweredName", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's NameAlias accessors and applies no conversion in
        /// either direction.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NameAlias")]
        public string NameAlias
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NameAlias@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // A null result from get_NameAlias passes through the string cast as null.
                return (string)this.m_privateObject.Invoke("get_NameAlias", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_NameAlias@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_NameAlias", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's MobileAlias accessors and passes the string
        /// through unchanged.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MobileAlias")]
        public string MobileAlias
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MobileAlias@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_MobileAlias", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_MobileAlias@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                // The typeof(string) entry lets the setter be chosen when the test assigns null.
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_MobileAlias", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to get_Password and set_Password. The string goes through exactly
        /// as given, and this class applies no hashing, encoding or other change in either
        /// direction.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Password")]
        public string Password
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Password@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // The getter returns whatever text the target's accessor produces. Any
                // transformation applied by the target is visible here only as its result.
                return (string)this.m_privateObject.Invoke("get_Password", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Password@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_Password", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's PasswordFormat accessors. The int goes through
        /// unchanged, and the meaning of each value is defined by the target.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordFormat")]
        public int PasswordFormat
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordFormat@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // The unbox throws if get_PasswordFormat returns anything other than a boxed int.
                // Such a value could be an enum, because a boxed enum is not a boxed int for
                // unboxing to int.
                return (int)this.m_privateObject.Invoke("get_PasswordFormat", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PasswordFormat@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(int);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_PasswordFormat", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's PasswordSalt accessors, and the string is neither
        /// generated nor altered here.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordSalt")]
        public string PasswordSalt
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordSalt@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_PasswordSalt", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PasswordSalt@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_PasswordSalt", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's MobilePin accessors. The value is a string, so
        /// leading zeros and other text survive the round trip unchanged.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MobilePin")]
        public string MobilePin
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MobilePin@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_MobilePin", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_MobilePin@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_MobilePin", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to get_Email and set_Email with the string passed through as is.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Email")]
        public string Email
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Email@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_Email", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Email@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_Email", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's LoweredEmail accessors. No lower-casing happens
        /// in this wrapper, so any lower-casing must come from the target or the caller.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LoweredEmail")]
        public string LoweredEmail
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LoweredEmail@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // If the target has not filled in this value, the cast returns whatever the
                // accessor yields, which may be null.
                return (string)this.m_privateObject.Invoke("get_LoweredEmail", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LoweredEmail@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_LoweredEmail", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's PasswordQuestion accessors and passes the string
        /// through unchanged.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordQuestion")]
        public string PasswordQuestion
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordQuestion@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_PasswordQuestion", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PasswordQuestion@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_PasswordQuestion", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's PasswordAnswer accessors. The text reaches
        /// set_PasswordAnswer exactly as the test wrote it.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordAnswer")]
        public string PasswordAnswer
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordAnswer@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_PasswordAnswer", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PasswordAnswer@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_PasswordAnswer", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's IsApproved accessors with bool values.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsApproved")]
        public bool IsApproved
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsApproved@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // The (bool) unbox throws NullReferenceException if get_IsApproved ever returns
                // null.
                return (bool)this.m_privateObject.Invoke("get_IsApproved", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_IsApproved@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(bool);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_IsApproved", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's IsLockedOut accessors. Setting it runs
        /// set_IsLockedOut, so any side effect coded there, such as touching LastLockedOutDate,
        /// happens as in normal use.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsLockedOut")]
        public bool IsLockedOut
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsLockedOut@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // The unbox needs a boxed bool exactly.
                return (bool)this.m_privateObject.Invoke("get_IsLockedOut", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_IsLockedOut@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(bool);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_IsLockedOut", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's CreateDate accessors. The DateTime is boxed
        /// whole, so its Kind and ticks reach the target unchanged.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateDate")]
        public global::System.DateTime CreateDate
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_CreateDate@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // DateTime is a value type, so a null result from the accessor throws
                // NullReferenceException on unboxing.
                return (global::System.DateTime)this.m_privateObject.Invoke("get_CreateDate", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_CreateDate@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(global::System.DateTime);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_CreateDate", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's LastLoginDate accessors, with the same DateTime
        /// boxing rules as CreateDate.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LastLoginDate")]
        public global::System.DateTime LastLoginDate
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LastLoginDate@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (global::System.DateTime)this.m_privateObject.Invoke("get_LastLoginDate", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LastLoginDate@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(global::System.DateTime);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_LastLoginDate", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's LastPasswordChangedDate accessors. The value is
        /// not compared with CreateDate or adjusted here.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LastPasswordChangedDate")]
        public global::System.DateTime LastPasswordChangedDate
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LastPasswordChangedDate@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (global::System.DateTime)this.m_privateObject.Invoke("get_LastPasswordChangedDate", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LastPasswordChangedDate@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(global::System.DateTime);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_LastPasswordChangedDate", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's LastLockedOutDate accessors; no relation to
        /// IsLockedOut is enforced by this class.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LastLockedOutDate")]
        public global::System.DateTime LastLockedOutDate
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LastLockedOutDate@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (global::System.DateTime)this.m_privateObject.Invoke("get_LastLockedOutDate", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LastLockedOutDate@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(global::System.DateTime);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_LastLockedOutDate", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's FailedPasswordAttemptCount accessors. Negative or
        /// very large values are passed straight to set_FailedPasswordAttemptCount, and any range
        /// check has to happen there.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FailedPasswordAttemptCount")]
        public int FailedPasswordAttemptCount
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FailedPasswordAttemptCount@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                // A returned count of 3 arrives boxed as object and is unboxed back to the int 3.
                return (int)this.m_privateObject.Invoke("get_FailedPasswordAttemptCount", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_FailedPasswordAttemptCount@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(int);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_FailedPasswordAttemptCount", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's FailedPasswordAttemptWindowStart accessors as a
        /// plain DateTime.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FailedPasswordAttemptWindowStart")]
        public global::System.DateTime FailedPasswordAttemptWindowStart
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FailedPasswordAttemptWindowStart@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (global::System.DateTime)this.m_privateObject.Invoke("get_FailedPasswordAttemptWindowStart", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_FailedPasswordAttemptWindowStart@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(global::System.DateTime);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_FailedPasswordAttemptWindowStart", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's FailedPasswordAnswerAttemptCount accessors. It is
        /// separate from FailedPasswordAttemptCount, and setting one does not touch the other here.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FailedPasswordAnswerAttemptCount")]
        public int FailedPasswordAnswerAttemptCount
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FailedPasswordAnswerAttemptCount@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (int)this.m_privateObject.Invoke("get_FailedPasswordAnswerAttemptCount", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_FailedPasswordAnswerAttemptCount@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(int);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_FailedPasswordAnswerAttemptCount", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's FailedPasswordAnswerAttemptWindowStart accessors,
        /// following the DateTime pattern used above.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FailedPasswordAnswerAttemptWindowStart")]
        public global::System.DateTime FailedPasswordAnswerAttemptWindowStart
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FailedPasswordAnswerAttemptWindowStart@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (global::System.DateTime)this.m_privateObject.Invoke("get_FailedPasswordAnswerAttemptWindowStart", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_FailedPasswordAnswerAttemptWindowStart@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(global::System.DateTime);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_FailedPasswordAnswerAttemptWindowStart", _params_, _args_);
            }
        }

        /// <summary>
        /// This property forwards to the target's Comment accessors. Null and empty strings are
        /// both passed through unchanged.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Comment")]
        public string Comment
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Comment@0")]
            get
            {
                global::System.Type[] _params_ = new global::System.Type[0];
                object[] _args_ = new object[0];
                return (string)this.m_privateObject.Invoke("get_Comment", _params_, _args_);
            }

            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Comment@1")]
            set
            {
                global::System.Type[] _params_ = new global::System.Type[1];
                object[] _args_ = new object[1];
                _params_[0] = typeof(string);
                _args_[0] = value;
                this.m_privateObject.Invoke("set_Comment", _params_, _args_);
            }
        }


        /// <summary>
        /// This method calls the target's parameterless instance method of the same name. The
        /// interface cast succeeds for null and for any collection that implements
        /// IList&lt;UsersInRolesEntity&gt;, so the concrete list type is whatever the target
        /// builds.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUsersInRolesEntities@0")]
        public global::System.Collections.Generic.IList<UsersInRolesEntity> GetUsersInRolesEntities()
        {
            global::System.Type[] _params_ = new global::System.Type[0];
            object[] _args_ = new object[0];
            // A returned object that does not implement this exact generic interface throws
            // InvalidCastException.
            return (global::System.Collections.Generic.IList<UsersInRolesEntity>)this.m_privateObject.Invoke("GetUsersInRolesEntities", _params_, _args_);
        }


        /// <summary>
        /// This method invokes the target's GetAccountContext with no arguments. As a reference
        /// cast, a null result comes back as null instead of throwing.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAccountContext@0")]
        public AccountContextEntity GetAccountContext()
        {
            global::System.Type[] _params_ = new global::System.Type[0];
            object[] _args_ = new object[0];
            return (AccountContextEntity)this.m_privateObject.Invoke("GetAccountContext", _params_, _args_);
        }


        /// <summary>
        /// This method invokes the target's GetUser with no arguments and returns the result cast
        /// to UserEntity, which may be null.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUser@0")]
        public UserEntity GetUser()
        {
            global::System.Type[] _params_ = new global::System.Type[0];
            object[] _args_ = new object[0];
            return (UserEntity)this.m_privateObject.Invoke("GetUser", _params_, _args_);
        }


        /// <summary>
        /// The static wrappers go through m_privateType.InvokeStatic instead of m_privateObject, so
        /// they need no target instance and work without AttachShadow. For example, Fetch(g) boxes
        /// g, calls RegisterUserEntity.Fetch(Guid), and returns the result through a reference cast
        /// that lets null through.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Fetch@1")]
        public static RegisterUserEntity Fetch(global::System.Guid guid)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            // Naming typeof(Guid) ties the call to the Fetch overload that takes one Guid.
            _params_[0] = typeof(global::System.Guid);
            _args_[0] = guid;
            return (RegisterUserEntity)m_privateType.InvokeStatic("Fetch", _params_, _args_);
        }


        /// <summary>
        /// This method calls the target's static Delete(Guid). The result is unboxed to int, so the
        /// target method must return int, and what the number counts is decided by the target.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public static int Delete(global::System.Guid guid)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            _params_[0] = typeof(global::System.Guid);
            _args_[0] = guid;
            return (int)m_privateType.InvokeStatic("Delete", _params_, _args_);
        }


        /// <summary>
        /// The string is forwarded exactly as given. This wrapper does not lower-case it, so a
        /// caller passing "A@B" sends that text unchanged.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FetchByLoweredEmail@1")]
        public static RegisterUserEntity FetchByLoweredEmail(string loweredEmail)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            _params_[0] = typeof(string);
            _args_[0] = loweredEmail;
            return (RegisterUserEntity)m_privateType.InvokeStatic("FetchByLoweredEmail", _params_, _args_);
        }


        /// <summary>
        /// This method calls the target's static DeleteByLoweredEmail with the string unchanged and
        /// unboxes its int result. A null argument is allowed through, because the parameter type
        /// is named explicitly.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteByLoweredEmail@1")]
        public static int DeleteByLoweredEmail(string loweredEmail)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            _params_[0] = typeof(string);
            _args_[0] = loweredEmail;
            return (int)m_privateType.InvokeStatic("DeleteByLoweredEmail", _params_, _args_);
        }


        /// <summary>
        /// This method forwards to the target's static FetchByLoweredName with no case conversion,
        /// and a null result from the target passes through the cast.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FetchByLoweredName@1")]
        public static RegisterUserEntity FetchByLoweredName(string loweredName)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            _params_[0] = typeof(string);
            _args_[0] = loweredName;
            return (RegisterUserEntity)m_privateType.InvokeStatic("FetchByLoweredName", _params_, _args_);
        }


        /// <summary>
        /// This method forwards to the target's static DeleteByLoweredName. As with Delete, the
        /// unbox requires an int return value.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteByLoweredName@1")]
        public static int DeleteByLoweredName(string loweredName)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            _params_[0] = typeof(string);
            _args_[0] = loweredName;
            return (int)m_privateType.InvokeStatic("DeleteByLoweredName", _params_, _args_);
        }


        /// <summary>
        /// This method calls the target's static parameterless GetAllEntities. The list comes back
        /// as whatever IList&lt;RegisterUserEntity&gt; the target creates, or null.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllEntities@0")]
        public static global::System.Collections.Generic.IList<RegisterUserEntity> GetAllEntities()
        {
            global::System.Type[] _params_ = new global::System.Type[0];
            object[] _args_ = new object[0];
            return (global::System.Collections.Generic.IList<RegisterUserEntity>)m_privateType.InvokeStatic("GetAllEntities", _params_, _args_);
        }


        /// <summary>
        /// The condition string is forwarded unchanged as the only argument, and its expected
        /// format is defined entirely by the target's SearchEntities.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@1")]
        public static global::System.Collections.Generic.IList<RegisterUserEntity> SearchEntities(string condition)
        {
            global::System.Type[] _params_ = new global::System.Type[1];
            object[] _args_ = new object[1];
            _params_[0] = typeof(string);
            _args_[0] = condition;
            return (global::System.Collections.Generic.IList<RegisterUserEntity>)m_privateType.InvokeStatic("SearchEntities", _params_, _args_);
        }

        /// <summary>
        /// From here on, the lower-case members read and write the target's fields by name through
        /// GetField and SetField, bypassing its property accessors. For example, setting guid
        /// changes the stored field without running set_Guid, so a test can build states that the
        /// accessors might not produce.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("guid")]
        public global::System.Guid guid
        {
            get
            {
                // The field is found by this exact name string. If the field is renamed in the
                // target, the lookup fails at run time, not at compile time.
                return (global::System.Guid)this.m_privateObject.GetField("guid");
            }
            set
            {
                // SetField takes no parameter type. The boxed value has to be assignable to the
                // field's declared type.
                this.m_privateObject.SetField("guid", value);
            }
        }

        /// <summary>
        /// This is the field counterpart of AccountContextId. Reading it after setting the property
        /// shows whether set_AccountContextId stores the value as given.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("accountContextId")]
        public int accountContextId
        {
            get
            {
                // Unboxing needs the field to hold an int, which it does if its declared type is
                // int.
                return (int)this.m_privateObject.GetField("accountContextId");
            }
            set
            {
                this.m_privateObject.SetField("accountContextId", value);
            }
        }

        /// <summary>
        /// This reads and writes the target's name field directly. Comparing name and loweredName
        /// after setting Name through its accessor shows what, if anything, set_Name does to the
        /// lowered copy.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("name")]
        public string name
        {
            get
            {
                return (string)this.m_privateObject.GetField("name");
            }
            set
            {
                this.m_privateObject.SetField("name", value);
            }
        }

        /// <summary>
        /// This is direct access to the loweredName field. Writing it does not touch name, because
        /// no accessor runs.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("loweredName")]
        public string loweredName
        {
            get
            {
                return (string)this.m_privateObject.GetField("loweredName");
            }
            set
            {
                this.m_privateObject.SetField("loweredName", value);
            }
        }

        /// <summary>
        /// This reads and writes the nameAlias field by name, with no accessor logic involved.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("nameAlias")]
        public string nameAlias
        {
            get
            {
                return (string)this.m_privateObject.GetField("nameAlias");
            }
            set
            {
                this.m_privateObject.SetField("nameAlias", value);
            }
        }

        /// <summary>
        /// This reads and writes the mobileAlias field directly; null is stored as null.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("mobileAlias")]
        public string mobileAlias
        {
            get
            {
                return (string)this.m_privateObject.GetField("mobileAlias");
            }
            set
            {
                this.m_privateObject.SetField("mobileAlias", value);
            }
        }

        /// <summary>
        /// This reads and writes the password field directly. It shows the stored text itself,
        /// which may differ from what get_Password returns if that accessor changes it.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("password")]
        public string password
        {
            get
            {
                return (string)this.m_privateObject.GetField("password");
            }
            set
            {
                this.m_privateObject.SetField("password", value);
            }
        }

        /// <summary>
        /// This reads and writes the passwordFormat field as an int. Unboxing fails if the field is
        /// declared with any other type, such as an enum.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("passwordFormat")]
        public int passwordFormat
        {
            get
            {
                return (int)this.m_privateObject.GetField("passwordFormat");
            }
            set
            {
                this.m_privateObject.SetField("passwordFormat", value);
            }
        }

        /// <summary>
        /// This reads and writes the passwordSalt field by name, bypassing the PasswordSalt
        /// accessors.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("passwordSalt")]
        public string passwordSalt
        {
            get
            {
                return (string)this.m_privateObject.GetField("passwordSalt");
            }
            set
            {
                this.m_privateObject.SetField("passwordSalt", value);
            }
        }

        /// <summary>
        /// This reads and writes the mobilePin field directly.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("mobilePin")]
        public string mobilePin
        {
            get
            {
                return (string)this.m_privateObject.GetField("mobilePin");
            }
            set
            {
                this.m_privateObject.SetField("mobilePin", value);
            }
        }

        /// <summary>
        /// This reads and writes the email field directly. Setting it leaves loweredEmail as it
        /// was.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("email")]
        public string email
        {
            get
            {
                return (string)this.m_privateObject.GetField("email");
            }
            set
            {
                this.m_privateObject.SetField("email", value);
            }
        }

        /// <summary>
        /// This reads and writes the loweredEmail field directly, so it can be made to differ from
        /// email for a test.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("loweredEmail")]
        public string loweredEmail
        {
            get
            {
                return (string)this.m_privateObject.GetField("loweredEmail");
            }
            set
            {
                this.m_privateObject.SetField("loweredEmail", value);
            }
        }

        /// <summary>
        /// This reads and writes the passwordQuestion field directly.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("passwordQuestion")]
        public string passwordQuestion
        {
            get
            {
                return (string)this.m_privateObject.GetField("passwordQuestion");
            }
            set
            {
                this.m_privateObject.SetField("passwordQuestion", value);
            }
        }

        /// <summary>
        /// This reads and writes the passwordAnswer field directly, showing exactly what the object
        /// holds.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("passwordAnswer")]
        public string passwordAnswer
        {
            get
            {
                return (string)this.m_privateObject.GetField("passwordAnswer");
            }
            set
            {
                this.m_privateObject.SetField("passwordAnswer", value);
            }
        }

        /// <summary>
        /// This reads and writes the isApproved field as a bool, bypassing set_IsApproved.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("isApproved")]
        public bool isApproved
        {
            get
            {
                return (bool)this.m_privateObject.GetField("isApproved");
            }
            set
            {
                this.m_privateObject.SetField("isApproved", value);
            }
        }

        /// <summary>
        /// This reads and writes the isLockedOut field directly. Setting it here runs none of the
        /// code in set_IsLockedOut.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("isLockedOut")]
        public bool isLockedOut
        {
            get
            {
                return (bool)this.m_privateObject.GetField("isLockedOut");
            }
            set
            {
                this.m_privateObject.SetField("isLockedOut", value);
            }
        }

        /// <summary>
        /// This reads and writes the createDate field directly. Its value before any assignment is
        /// whatever the target's construction left there.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("createDate")]
        public global::System.DateTime createDate
        {
            get
            {
                return (global::System.DateTime)this.m_privateObject.GetField("createDate");
            }
            set
            {
                this.m_privateObject.SetField("createDate", value);
            }
        }

        /// <summary>
        /// This reads and writes the lastLoginDate field directly as a DateTime.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("lastLoginDate")]
        public global::System.DateTime lastLoginDate
        {
            get
            {
                return (global::System.DateTime)this.m_privateObject.GetField("lastLoginDate");
            }
            set
            {
                this.m_privateObject.SetField("lastLoginDate", value);
            }
        }

        /// <summary>
        /// This reads and writes the lastPasswordChangedDate field by name.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("lastPasswordChangedDate")]
        public global::System.DateTime lastPasswordChangedDate
        {
            get
            {
                return (global::System.DateTime)this.m_privateObject.GetField("lastPasswordChangedDate");
            }
            set
            {
                this.m_privateObject.SetField("lastPasswordChangedDate", value);
            }
        }

        /// <summary>
        /// This reads and writes the lastLockedOutDate field directly, independently of
        /// isLockedOut.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("lastLockedOutDate")]
        public global::System.DateTime lastLockedOutDate
        {
            get
            {
                return (global::System.DateTime)this.m_privateObject.GetField("lastLockedOutDate");
            }
            set
            {
                this.m_privateObject.SetField("lastLockedOutDate", value);
            }
        }

        /// <summary>
        /// This reads and writes the failedPasswordAttemptCount field. Writing it directly lets a
        /// test start from any count, for example 4, without calling the target's methods
        /// repeatedly.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("failedPasswordAttemptCount")]
        public int failedPasswordAttemptCount
        {
            get
            {
                return (int)this.m_privateObject.GetField("failedPasswordAttemptCount");
            }
            set
            {
                this.m_privateObject.SetField("failedPasswordAttemptCount", value);
            }
        }

        /// <summary>
        /// This reads and writes the failedPasswordAttemptWindowStart field directly as a DateTime.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("failedPasswordAttemptWindowStart")]
        public global::System.DateTime failedPasswordAttemptWindowStart
        {
            get
            {
                return (global::System.DateTime)this.m_privateObject.GetField("failedPasswordAttemptWindowStart");
            }
            set
            {
                this.m_privateObject.SetField("failedPasswordAttemptWindowStart", value);
            }
        }

        /// <summary>
        /// This reads and writes the failedPasswordAnswerAttemptCount field. It is separate from
        /// failedPasswordAttemptCount.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("failedPasswordAnswerAttemptCount")]
        public int failedPasswordAnswerAttemptCount
        {
            get
            {
                return (int)this.m_privateObject.GetField("failedPasswordAnswerAttemptCount");
            }
            set
            {
                this.m_privateObject.SetField("failedPasswordAnswerAttemptCount", value);
            }
        }

        /// <summary>
        /// This reads and writes the failedPasswordAnswerAttemptWindowStart field directly.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("failedPasswordAnswerAttemptWindowStart")]
        public global::System.DateTime failedPasswordAnswerAttemptWindowStart
        {
            get
            {
                return (global::System.DateTime)this.m_privateObject.GetField("failedPasswordAnswerAttemptWindowStart");
            }
            set
            {
                this.m_privateObject.SetField("failedPasswordAnswerAttemptWindowStart", value);
            }
        }

        /// <summary>
        /// This reads and writes the comment field directly; null and empty strings are stored as
        /// given.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("comment")]
        public string comment
        {
            get
            {
                return (string)this.m_privateObject.GetField("comment");
            }
            set
            {
                this.m_privateObject.SetField("comment", value);
            }
        }
    }
}
