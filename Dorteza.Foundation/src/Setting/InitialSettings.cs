/*
 * Loads every option element of the settings file once, creates each option from its assembly and
 * type names with its name as the one constructor argument, and fills its properties from the text
 * of its property children. Each option is stored under a key that combines the option name and
 * type. GetInitialValue hands back the option of that name whose object is of the requested type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Dorteza.Misc;
using System.Xml;

namespace Dorteza.Setting
{
    public class InitialSettings
    {
        static InitialSettings instance;
        /// <summary>
        /// Built on first access, so a missing or malformed settings file surfaces as an exception
        /// from this getter.
        /// </summary>
        public static InitialSettings Instance
        {
            get
            {
                if (instance == null)
                    instance = new InitialSettings();
                return instance;
            }
        }


        Dictionary<String, Object> options=new Dictionary<String,object>();
        private InitialSettings()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, references to external documents or DTDs are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(LocateSettingFile());
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.LocalName != "option")
                    continue;
                String name = node.Attributes["name"].Value;
                String assembly = node.Attributes["assembly"].Value;
                String type = node.Attributes["type"].Value;
                Object option = Activator.CreateInstance(assembly, type, false, 0, null, new object[] { name }, null, null).Unwrap();
                Type optionType = option.GetType();
                foreach (XmlNode propertyNode in node.SelectNodes("property"))
                {
                    string property = propertyNode.Attributes["name"].Value;
                    string valueString = propertyNode.InnerText;
                    SetProperty(optionType, option, property, valueString);
                }
                // E.g. name mail with type Demo.MailOption gives the key mail{Demo.MailOption}; a
                // second option with the same key makes Add throw.
                options.Add(name+"{"+type+"}", option);
            }
        }

        /// <summary>
        /// 根据名字，类型获得一个初始化值，如果不存在，返回默认值
        /// </summary>
        public T GetInitialValue<T>(String name) where T:class
        {
            // The declared type or one derived from it matches (OptionData asks for the base
            // type); with no such option null comes back, since T is a class.
            foreach (var pair in options)
                if (pair.Key.StartsWith(name + "{") && pair.Value is T) return (T)pair.Value;
            return default(T);
        }

        /// <summary>
        /// Looks in the base folder, then Bin, then App_Data, and the first existing file wins.
        /// </summary>
        private String LocateSettingFile()
        {
            string  fileName = "settings.xml";
            String dir = AppDomain.CurrentDomain.BaseDirectory;
            String file = Path.Combine(dir, fileName);
            if (File.Exists(file))
                return file;
            file = Path.Combine(dir, "Bin\\" + fileName);
            if (File.Exists(file))
                return file;
            file = Path.Combine(dir, "App_Data\\" + fileName);
            if(File.Exists(file))
                return file;
            throw new InvalidCodeException("无法定位"+fileName+"文件，其位置约定是应用程序域的主目录、或者主目录下的名为Bin或App_Data子目录。");
        }

        
        private static void SetProperty(Type optionType, object optionData, string property, string valueString)
        {
            // Only a public property with exactly this name is found; any other name leaves prop
            // null.
            System.Reflection.PropertyInfo  prop=  optionType.GetProperty(property);
            Type propType = prop.PropertyType;
            Object value = TypeUtil.ConvertTo(valueString, propType);
            prop.SetValue(optionData, value, null);
        }
    }
}
