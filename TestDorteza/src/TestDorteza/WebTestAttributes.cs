using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting.Web
{
    // MSTest v1's ASP.NET host attributes, which SettingTest names and MSTest v3 lacks. They only
    // mark the test: it runs in-process, with the HttpContext its TestInitialize makes.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class HostTypeAttribute : Attribute { public HostTypeAttribute(string hostType) { } }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class UrlToTestAttribute : Attribute { public UrlToTestAttribute(string urlToTest) { } }
}
