using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorteza.Setting
{
    [ShadowingAttribute("Dorteza.Setting.OptionData")]
    public class OptionData_Accessor : BaseShadow
    {
        #region Fu8dMsaDXo3hN0c7W7Zv
        
        static OptionData_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Setting.OptionData");
        }
        
        public OptionData_Accessor(PrivateObject a):
            base(a)
        {
        }
        
        protected static PrivateType m_privateType;
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static OptionData_Accessor AttachShadow(object a)
        {
            return new OptionData_Accessor(new PrivateObject(a, m_privateType));
        }
        
        #endregion
        #region 27801C07E3A205A56F7E81A315209464
        [ShadowingAttribute("SetProperty@2")]
        public void SetProperty<T>(string property, T value)
        {
            Type[] privateMethodTypeArray = new Type[2];
            object[] privateMethodParameterArray = new object[2];
            privateMethodTypeArray[0] = typeof(string);
            privateMethodTypeArray[1] = GetTargetType(typeof(T));
            privateMethodParameterArray[0] = property;
            privateMethodParameterArray[1] = (value is BaseShadow ? ((BaseShadow)((object)value)).Target : value);
            Type[] privateMethodGenericArray = new Type[1];
            privateMethodGenericArray[0] = typeof(T);
            m_privateObject.Invoke("SetProperty", privateMethodTypeArray, privateMethodParameterArray, privateMethodGenericArray);
        }
        #endregion
        #region 7EE63078956D4BE04049E4E1DAD61BD5
        [ShadowingAttribute("GetInitialValue@1")]
        public static OptionData GetInitialValue(string optionName)
        {
            Type[] privateMethodTypeArray = new Type[1];
            object[] privateMethodParameterArray = new object[1];
            privateMethodTypeArray[0] = typeof(string);
            privateMethodParameterArray[0] = optionName;
            return ((OptionData)(m_privateType.InvokeStatic("GetInitialValue", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region 571B12ADE91F9DA7DE20BA8AE8B50E8C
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
        #region 0CF15E565211E127EE8331BB3E5E157E
        [ShadowingAttribute("Fetch@0")]
        public OptionData Fetch()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            return ((OptionData)(m_privateObject.Invoke("Fetch", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region 43115265FF094A8073441E8BBE9643A7
        [ShadowingAttribute("Fetch@1")]
        public OptionData Fetch(Guid userGuid)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            return ((OptionData)(m_privateObject.Invoke("Fetch", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region 556545DE90B0CC7D824F3D018E8C8A4E
        [ShadowingAttribute("CurrentOption@0")]
        public OptionData CurrentOption()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            return ((OptionData)(m_privateObject.Invoke("CurrentOption", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region 685DCCC6E783808F14BE9F4E824E6340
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
        #region 5DEB603091B909F5E0BADE69FE7D02D7
        [ShadowingAttribute("ResetSystem@0")]
        public void ResetSystem()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("ResetSystem", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region 4656E4D36C1F3A31D1C76F7CA0BB7E7C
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
        #region 4DBEE4C8F4B5DA6946FF4D6B1C083DCE
        [ShadowingAttribute("Reset@1")]
        public void Reset(Guid userGuid)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            m_privateObject.Invoke("Reset", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region 6AD36A29B7754D0B32DA5C4BECC10139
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
        #region 1E2BAF8027E956CF64318EAA6BB555F0
        [ShadowingAttribute("Delete@1")]
        public void Delete(Guid userGuid)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            m_privateObject.Invoke("Delete", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region 6801DEA0248DBCC64E8E33EB8729AAA0
        [ShadowingAttribute("SaveSystem@0")]
        public void SaveSystem()
        {
            Type[] privateMethodTypeArray = new Type[] {
                    };
            object[] privateMethodParameterArray = new object[] {
                    };
            m_privateObject.Invoke("SaveSystem", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region 80D3A25F2203AA2A301FC276B8873DE2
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
        #region 2129C0AB9CEDE40178E46336615F9A96
        [ShadowingAttribute("Save@1")]
        public void Save(Guid userGuid)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    userGuid};
            m_privateObject.Invoke("Save", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region ED8090FA446AF576C6B2E63DE6ADB4ED
        [ShadowingAttribute("Write@1")]
        public static void Write(OptionData option)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(OptionData)};
            object[] privateMethodParameterArray = new object[] {
                    option};
            m_privateType.InvokeStatic("Write", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region B72A6BCC43336FB8DA602E30A2ADE194
        [ShadowingAttribute("Write@2")]
        public static void Write(OptionData option, Guid userGuid)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(OptionData),
                    typeof(Guid)};
            object[] privateMethodParameterArray = new object[] {
                    option,
                    userGuid};
            m_privateType.InvokeStatic("Write", privateMethodTypeArray, privateMethodParameterArray);
        }
        #endregion
        #region E744453CE25AF55008E436A84124A734
        [ShadowingAttribute("GetOptionBytes@1")]
        public static byte[] GetOptionBytes(object option)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(object)};
            object[] privateMethodParameterArray = new object[] {
                    (option is BaseShadow ? ((BaseShadow)((object)option)).Target : option)};
            return ((byte[])(m_privateType.InvokeStatic("GetOptionBytes", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region 9E9A061F15B7A1D2B870352C3413B986
        [ShadowingAttribute("GetOptionObject@1")]
        public static OptionData GetOptionObject(byte[] bytes)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(byte[])};
            object[] privateMethodParameterArray = new object[] {
                    bytes};
            return ((OptionData)(m_privateType.InvokeStatic("GetOptionObject", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region EA74532232667CE8954A001CD0DC469D
        [ShadowingAttribute("dict")]
        public System.Collections.Generic.Dictionary<string, object> dict
        {
            get
            {
                return ((System.Collections.Generic.Dictionary<string, object>)(m_privateObject.GetField("dict")));
            }
            set
            {
                m_privateObject.SetField("dict", value);
            }
        }
        #endregion
        #region 5D9F5CE867E34B537C9FAF24A580BF05
        [ShadowingAttribute("optionName")]
        public string optionName
        {
            get
            {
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
