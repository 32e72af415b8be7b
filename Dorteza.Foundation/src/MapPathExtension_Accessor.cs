/*
 * Lets tests call the static SiteWareMapPath overloads of MapPathExtension, a type in the global
 * namespace, through PrivateType.InvokeStatic without an instance. One overload takes an
 * HttpServerUtility and the other an HttpRequest, each with a URL string.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

[ShadowingAttribute("MapPathExtension")]
public class MapPathExtension_Accessor : BaseShadow
{
    protected static PrivateType m_privateType;

    static MapPathExtension_Accessor()
    {
        m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MapPathExtension");
    }

    public MapPathExtension_Accessor(PrivateObject target)
        : base(target)
    {
    }

    public static PrivateType ShadowedType
    {
        get
        {
            return m_privateType;
        }
    }

    public static MapPathExtension_Accessor AttachShadow(object target)
    {
        return new MapPathExtension_Accessor(new PrivateObject(target, m_privateType));
    }

    [ShadowingAttribute("SiteWareMapPath@2")]
    public static string SiteWareMapPath(System.Web.HttpServerUtility server, string url)
    {
        Type[] types = new Type[2];
        object[] args = new object[2];
        types[0] = typeof(System.Web.HttpServerUtility);
        types[1] = typeof(string);
        args[0] = server;
        args[1] = url;
        return ((string)(m_privateType.InvokeStatic("SiteWareMapPath", types, args)));
    }

    /// <summary>
    /// Shares its ShadowingAttribute text with the overload above; the types array, with
    /// HttpRequest in the first slot, picks this overload even when request is null.
    /// </summary>
    [ShadowingAttribute("SiteWareMapPath@2")]
    public static string SiteWareMapPath(System.Web.HttpRequest request, string url)
    {
        Type[] types = new Type[2];
        object[] args = new object[2];
        types[0] = typeof(System.Web.HttpRequest);
        types[1] = typeof(string);
        args[0] = request;
        args[1] = url;
        return ((string)(m_privateType.InvokeStatic("SiteWareMapPath", types, args)));
    }
}
