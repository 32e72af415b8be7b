/*
 * Finds the XML mapping file that sits beside an entity assembly and checks that its root is
 * <miniaccess-mapping>. It then picks the <access-type> and <provider> elements whose name
 * attributes match the constructor arguments. From the chosen provider it reads the entity
 * namespace and the debug flag. Each <entity> child becomes an EntityTag whose PropertyList holds
 * one PropertyTag per mapped child element. All of this happens in the constructor, so a built
 * instance has all three properties filled, and any lookup or format problem comes out as an
 * OrMapException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;


namespace Dorteza.MiniAccess.OrMap
{
    public class OrMapFile
    {
        /// <summary>
        /// Read from the chosen provider's entity-namespace attribute; the constructor rejects a
        /// null or empty value, so code that prefixes it onto entity names always gets a non-empty
        /// namespace.
        /// </summary>
        private string entityNamespace;
        private bool isDebug;
        /// <summary>
        /// Entities are kept in document order; ReadOrMapSettings replaces this list with a fresh
        /// one when it parses the provider.
        /// </summary>
        private IList<EntityTag> entityTagList = new List<EntityTag>();

        public OrMapFile(Assembly assembly, string accessType, string providerName)
        {

            //定位mdm配置文件
            string mdmFileFullName = LocateMdmFile(assembly);

            //载入mdm文件并获取映射配置
            XmlDocument document = new XmlDocument();
            document.Load(mdmFileFullName);
            if (document.DocumentElement.LocalName != "miniaccess-mapping")
            {
                throw new OrMapException(string.Format("程序集{0}.dll对应的映射文件({1})格式不正确：文件的根元素必须是<miniaccess-mapping>", assembly.GetName().Name, mdmFileFullName));
            }

            //找到accesstype
            XmlNode accessTypeNode = null;
            // Only the first access-type with a matching name is used, because the loop breaks;
            // later elements with the same name are ignored.
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.LocalName != "access-type") continue;
                if (node.Attributes["name"].Value == accessType)
                {
                    accessTypeNode = node;
                    break;
                }
            }
            if (accessTypeNode == null)
            {
                throw new OrMapException(string.Format("程序集{0}.dll对应的映射文件({1})格式不正确：根元素下找不到指定access-type名称的配置元素<access-type name=\"{2}\">", assembly.GetName().Name, mdmFileFullName, accessType));
            }

            //找到provider
            XmlNode providerNode = null;
            // The same first-match rule applies to providers, and entity-namespace and is-debug
            // are read only from the provider that matches.
            foreach (XmlNode node in accessTypeNode.ChildNodes)
            {
                if (node.LocalName != "provider") continue;
                if (node.Attributes["name"].Value == providerName)
                {
                    entityNamespace = node.Attributes["entity-namespace"]?.Value;
                    if (string.IsNullOrEmpty(entityNamespace))
                        throw new OrMapException(string.Format("程序集{0}.dll对应的映射文件({1})格式不正确：<provider name=\"{2}\">元素的entity-namespace不能是null或者empty", assembly.GetName().Name, mdmFileFullName, providerName));
                    
    				// Debug stays on unless is-debug equals "false" in any letter case:
    				// is-debug="False" turns it off, while "0", "no" or a missing attribute leave
    				// it on.
    				isDebug = true;
                    if(node.Attributes["is-debug"] != null)
                    {
                        if(node.Attributes["is-debug"].Value.ToLower() == "false")
                            isDebug = false;
                    }
                    
                    providerNode = node;
                    break;
                }
            }
            if (providerNode == null)
            {
                throw new OrMapException(string.Format("程序集{0}.dll对应的映射文件({1})格式不正确：找不到指定provider名称的配置元素<provider name=\"{2}\">", assembly.GetName().Name, mdmFileFullName, providerName));
            }
            // Entity parsing runs only after both lookups succeed, so it always receives the
            // matching provider element.
            ReadOrMapSettings(providerNode);

        }

        public bool IsDebug { get { return isDebug; } }
        public string EntityNamespace { get { return entityNamespace; } }
        public IList<EntityTag> EntityTagList { get { return entityTagList; } }

        private string LocateMdmFile(Assembly assembly)
        {
            // For an assembly named Shop.Entities the file sought is Shop.Entities.mdm.xml.
            string mdmFileName = assembly.GetName().Name + ".mdm.xml";

            string rootPath;
            string mdmFilePath = "";

            //实体程序集所在目录
            rootPath = Path.GetDirectoryName(assembly.Location);
            mdmFilePath = Path.Combine(rootPath, mdmFileName);
            if (File.Exists(mdmFilePath)) return mdmFilePath;

            //网站主目录下的目录搜索
            rootPath = AppDomain.CurrentDomain.BaseDirectory;
            mdmFilePath = Path.Combine(rootPath, mdmFileName);
            if (File.Exists(mdmFilePath)) return mdmFilePath;

            // These subfolders are probed only under the base directory, never under the
            // assembly's directory.
            mdmFilePath = Path.Combine(rootPath, @"Bin\" + mdmFileName);
            if (File.Exists(mdmFilePath)) return mdmFilePath;

            mdmFilePath = Path.Combine(rootPath, @"App_Data\" + mdmFileName);
            if (File.Exists(mdmFilePath)) return mdmFilePath;

            mdmFilePath = Path.Combine(rootPath, @"minidacmap\" + mdmFileName);
            if (File.Exists(mdmFilePath)) return mdmFilePath;

            throw new OrMapException("无法定位" + mdmFileName + "文件，其位置约定是应用程序域的主目录或者主目录下的名为Bin、App_Data或minidacmap的子目录，或者是和实体程序集位于同一个目录下。");
        }

        private void ReadOrMapSettings(XmlNode providerNode)
        {
            entityTagList = new List<EntityTag>();
            foreach (XmlNode entityNode in providerNode.ChildNodes)
            {
                // Comment nodes are skipped; any other child that is not an <entity> element stops
                // parsing with an exception.
                if (entityNode.NodeType == XmlNodeType.Comment) continue;
                if (entityNode.LocalName != "entity")
                {
                    throw new OrMapException("映射文件格式不正确：文件的<provider>元素下必须是<entity>元素。");
                }
                // Entity attributes are read first, then each non-comment child becomes a
                // PropertyTag appended in document order, so PropertyList mirrors the XML order.
                EntityTag entityTag = ReadTableMapFromXml(entityNode);
                //读取表的主键和字段映射信息
                entityTag.PropertyList = new List<PropertyTag>();
                foreach (XmlNode columnNode in entityNode.ChildNodes)
                {
                    if (columnNode.NodeType == XmlNodeType.Comment) continue;
                    PropertyTag propertyTag = ReadColumnMapFromXml(columnNode);
                    entityTag.PropertyList.Add(propertyTag);
                }
                entityTagList.Add(entityTag);
            }
        }

        private EntityTag ReadTableMapFromXml(XmlNode node)
        {
            // Only name is read unconditionally; every other attribute is optional and keeps
            // EntityTag's default when absent.
            EntityTag entityTag = new EntityTag(node.Attributes["name"].Value);
            if (node.Attributes["table"] != null)
            {
                entityTag.Table = node.Attributes["table"].Value;
            }
            if (node.Attributes["command-type"] != null)
            {
                entityTag.CommandType = node.Attributes["command-type"].Value;
            }
            if (node.Attributes["insert"] != null)
            {
                entityTag.Insert = node.Attributes["insert"].Value;
            }
            if (node.Attributes["delete"] != null)
            {
                entityTag.Delete = node.Attributes["delete"].Value;
            }
            if (node.Attributes["multiple-delete"] != null)
            {
                entityTag.MultipleDelete = node.Attributes["multiple-delete"].Value;
            }
            if (node.Attributes["update"] != null)
            {
                entityTag.Update = node.Attributes["update"].Value;
            }
            if (node.Attributes["fetch"] != null)
            {
                entityTag.Fetch = node.Attributes["fetch"].Value;
            }
            if (node.Attributes["search"] != null)
            {
                entityTag.Search = node.Attributes["search"].Value;
            }
            return entityTag;
        }

        private PropertyTag ReadColumnMapFromXml(XmlNode node)
        {
            // The element's own name decides the kind of map, not an attribute: <primary-key
            // name="Id" column="OrderId"/> becomes a PrimaryKeyMap for property Id mapped to
            // column OrderId.
            ColumnMapType columnMapType = ColumnMapTypeFromString(node.LocalName);
            PropertyTag propertyTag = new PropertyTag(columnMapType, node.Attributes["name"].Value);
            if (node.Attributes["column"] != null)
            {
                propertyTag.Column = node.Attributes["column"].Value;
            }
            if (node.Attributes["column-type"] != null)
            {
                propertyTag.ColumnType = node.Attributes["column-type"].Value;
            }
            if (node.Attributes["update"] != null)
            {
                propertyTag.Update = node.Attributes["update"].Value;
            }
            if (node.Attributes["insert"] != null)
            {
                propertyTag.Insert = node.Attributes["insert"].Value;
            }
            return propertyTag;
        }

        private ColumnMapType ColumnMapTypeFromString(string name)
        {
            // Lower-casing makes the match case-insensitive, so <Primary-Key> is accepted; any
            // other element name, including a nested <entity>, throws.
            name = name.ToLower();
            switch (name)
            {
                case "primary-key":
                    return ColumnMapType.PrimaryKeyMap;
                case "one-to-one":
                    return ColumnMapType.OneToOneMap;
                case "many-to-one":
                    return ColumnMapType.ManyToOneMap;
                case "property":
                    return ColumnMapType.PropertyMap;
            }
            throw new OrMapException("不支持的字段映射类型：" + name);
        }


    }


}
