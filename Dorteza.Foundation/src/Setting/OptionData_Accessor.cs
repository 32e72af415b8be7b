/*
 * Gives code that uses the MSTest PrivateObject and PrivateType helpers access to the private and
 * static members of Dorteza.Setting.OptionData through reflection. Instance members go through the
 * wrapped object m_privateObject, which AttachShadow or the constructor supplies. Static members
 * go through the PrivateType that the static constructor resolves once. Each method names the
 * target member as a string and uses a Type array to pick among overloads, such as Fetch with no
 * arguments or with a user Guid. Results are the target's own OptionData objects, not wrappers.
 * The two fields are read and replaced directly, bypassing any target logic.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorteza.Setting
{
    /// <summary>
    /// The type name here is the same string the static constructor passes to PrivateType, so both
    /// must change together.
    /// </summary>
    [ShadowingAttribute("Dorteza.Setting.OptionData")]
    public class OptionData_Accessor : BaseShadow
    {
        #region 所替代的成员
        
        /// <summary>
        /// Runs once, before any instance or static member is used, so the static forwarding
        /// methods below always find m_privateType set.
        /// </summary>
        static OptionData_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Setting.OptionData");
        }
        
        /// <summary>
        /// The base constructor stores the PrivateObject, and every instance method below calls
        /// into the target through it.
        /// </summary>
        public OptionData_Accessor(PrivateObject a):
            base(a)
        {
        }
        
        /// <summary>
        /// This is shared by all instances, and within this class it is assigned only in the static
        /// constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Pairs the given object with the cached PrivateType. Instance lookups are made against
        /// OptionData, so the object is expected to be one.
        /// </summary>
        public static OptionData_Accessor AttachShadow(object a)
        {
            return new OptionData_Accessor(new PrivateObject(a, m_privateType));
        }
        
        #endregion
        #region SetProperty
        [ShadowingAttribute("SetProperty@2")]
        public void SetProperty<T>(string property, T value)
        {
            Type[] privateMethodTypeArray = new Type[2];
            object[] privateMethodParameterArray = new object[2];
            privateMethodTypeArray[0] = typeof(string);
            // The declared parameter type comes from GetTargetType rather than directly from
            // typeof(T), so the lookup uses whatever type the base class maps T to.
            privateMethodTypeArray[1] = GetTargetType(typeof(T));
            privateMethodParameterArray[0] = property;
            // A value of type T cannot be cast straight to a class type, so it goes through object
            // first. A shadow is replaced by its Target, so the target method receives the real
            // object, while any other value, including null, passes unchanged.
            privateMethodParameterArray[1] = (value is BaseShadow ? ((BaseShadow)((object)value)).Target : value);
            Type[] privateMethodGenericArray = new Type[1];
            // This closes the target's generic SetProperty<T> on T exactly as given.
            privateMethodGenericArray[0] = typeof(T);
            m_privateObject.Invoke("SetProperty", privateMethodTypeArray, privateMethodParameterArray, privateMethodGenericArray);
        }
        #endregion
        #region GetInitialValue
        [ShadowingAttribute("GetInitialValue@1")]
        public static OptionData GetInitialValue(string optionName)
        {
            Type[] privateMethodTypeArray = new Type[1];
            object[] privateMethodParameterArray = new object[1];
            privateMethodTypeArray[0] = typeof(string);
            privateMethodParameterArray[0] = optionName;
            // This is a reference cast, so a null result from the target comes back as null.
            return ((OptionData)(m_privateType.InvokeStatic("GetInitialValue", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region FetchSystem
        [ShadowingAttribute("FetchSystem@0")]
        public OptionData FetchSystem()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            return ((OptionData)(m_privateObject.Invoke("FetchSystem", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region Fetch()
        [ShadowingAttribute("Fetch@0")]
        public OptionData Fetch()
        {
            // The empty Type array picks the parameterless Fetch over Fetch(Guid); the two
            // overloads differ only in the array contents.
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            return ((OptionData)(m_privateObject.Invoke("Fetch", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region Fetch(Guid)
        [ShadowingAttribute("Fetch@1")]
        public OptionData Fetch(Guid userGuid)
        {
            // typeof(Guid) selects Fetch(Guid), and userGuid is boxed into the argument array in
            // the matching position.
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            return ((OptionData)(m_privateObject.Invoke("Fetch", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region CurrentOption()
        [ShadowingAttribute("CurrentOption@0")]
        public OptionData CurrentOption()
        {
            // Like Fetch, CurrentOption has two overloads that are told apart only by the Type
            // array, here empty.
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            return ((OptionData)(m_privateObject.Invoke("CurrentOption", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region CurrentOption(Guid)
        [ShadowingAttribute("CurrentOption@1")]
        public OptionData CurrentOption(Guid userGuid)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            return ((OptionData)(m_privateObject.Invoke("CurrentOption", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region ResetSystem
        [ShadowingAttribute("ResetSystem@0")]
        public void ResetSystem()
        {
            // For target methods that return void, Invoke's return value is simply discarded.
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("ResetSystem", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Reset()
        [ShadowingAttribute("Reset@0")]
        public void Reset()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("Reset", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Reset(Guid)
        [ShadowingAttribute("Reset@1")]
        public void Reset(Guid userGuid)
        {
            // The one-entry Type array picks Reset(Guid) rather than the parameterless Reset.
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            m_privateObject.Invoke("Reset", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Delete()
        [ShadowingAttribute("Delete@0")]
        public void Delete()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("Delete", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Delete(Guid)
        [ShadowingAttribute("Delete@1")]
        public void Delete(Guid userGuid)
        {
            // The same overload choice as Reset: typeof(Guid) selects Delete(Guid).
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            m_privateObject.Invoke("Delete", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region SaveSystem
        [ShadowingAttribute("SaveSystem@0")]
        public void SaveSystem()
        {
            // A parameterless instance call, distinct by name from Save and Save(Guid) below.
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("SaveSystem", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Save()
        [ShadowingAttribute("Save@0")]
        public void Save()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("Save", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Save(Guid)
        [ShadowingAttribute("Save@1")]
        public void Save(Guid userGuid)
        {
            // typeof(Guid) selects Save(Guid) over the parameterless Save.
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            m_privateObject.Invoke("Save", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Write(OptionData)
        [ShadowingAttribute("Write@1")]
        public static void Write(OptionData option)
        {
            // The parameter is typed OptionData, so a shadow cannot be passed and no unwrapping is
            // done, unlike in GetOptionBytes.
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(OptionData)};
            object[] privateMethodParameterArray = new object[] {
                    option};
            m_privateType.InvokeStatic("Write", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region Write(OptionData, Guid)
        [ShadowingAttribute("Write@2")]
        public static void Write(OptionData option, Guid userGuid)
        {
            // Both arrays list OptionData and then Guid, in the same order as the target's
            // parameters.
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(OptionData),
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    option,
                    userGuid};
            m_privateType.InvokeStatic("Write", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region GetOptionBytes
        [ShadowingAttribute("GetOptionBytes@1")]
        public static byte[] GetOptionBytes(object option)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(object)};
            object[] privateMethodParameterArray = new object[] {
                    (option is BaseShadow ? ((BaseShadow)option).Target : option)};
            // The byte[] result has the same type as the Data fields in SettingEntity and
            // UserSettingEntity.
            return ((byte[])(m_privateType.InvokeStatic("GetOptionBytes", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region GetOptionObject
        [ShadowingAttribute("GetOptionObject@1")]
        public static OptionData GetOptionObject(byte[] bytes)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(byte[])};
            object[] privateMethodParameterArray = new object[] {
                    bytes};
            // This is the opposite direction: it takes a byte[] and returns the target's
            // OptionData.
            return ((OptionData)(m_privateType.InvokeStatic("GetOptionObject", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region dict
        [ShadowingAttribute("dict")]
        public System.Collections.Generic.Dictionary<string, object> dict
        {
            get
            {
                // GetField returns the field's current reference, so changes made to the returned
                // dictionary change the target's state directly.
                return ((System.Collections.Generic.Dictionary<string, object>)(m_privateObject.GetField("dict")));
            }
            set
            {
                // Replaces the whole dictionary reference on the target, and a null value stores
                // null.
                m_privateObject.SetField("dict", value);
            }
        }
        #endregion
        #region optionName
        [ShadowingAttribute("optionName")]
        public string optionName
        {
            get
            {
                // Reads the private field directly, without running any property or method of the
                // target.
                return ((string)(m_privateObject.GetField("optionName")));
            }
            set
            {
                m_privateObject.SetField("optionName", value);
            }
        }
        #endregion
    }
}
