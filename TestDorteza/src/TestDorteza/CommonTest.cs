/*
 * Checks three helpers from Dorteza.Misc: copying one named property between objects of different
 * types, turning strings into typed values, and finding a MIME type from a path. Each test calls
 * its helper directly, with no setup or shared state.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Dorteza.Misc;

namespace TestDorteza
{
    /// <summary>
    /// Tests of TypeUtil and UtilityFunction.
    /// </summary>
    [TestClass]
    public class CommonTest
    {
        private class Target
        {
            public string Title { get; set; }
            public int DatabaseId { get; set; }
        }

        [TestMethod]
        public void MapProperty_Test()
        {
            var target = new Target { Title = "old", DatabaseId = 9 };
            // Only "Title" is named, so MapProperty copies that property by name from the
            // anonymous source and leaves DatabaseId at 9, though the source holds 3.
            TypeUtil.MapProperty(new { Title = "new", DatabaseId = 3 }, target, "Title");
            Assert.AreEqual("new", target.Title);
            Assert.AreEqual(9, target.DatabaseId);
        }

        [TestMethod]
        public void ConvertTo_Test()
        {
            Assert.AreEqual(42, TypeUtil.ConvertTo("42", typeof(int)));
            Assert.AreEqual(DayOfWeek.Friday, TypeUtil.ConvertTo("Friday", typeof(DayOfWeek)));
            Assert.AreEqual(new Guid("6f9619ff-8b86-d011-b42d-00c04fc964ff"), TypeUtil.ConvertTo("6f9619ff-8b86-d011-b42d-00c04fc964ff", typeof(Guid)));
            Assert.AreEqual(new DateTime(2011, 5, 1), TypeUtil.ConvertTo("2011-05-01", typeof(DateTime)));
        }

        [TestMethod]
        public void MimeType_Test()
        {
            // The query after the extension is ignored, and an extension with no known type falls
            // back to the generic binary type.
            Assert.AreEqual("image/png", UtilityFunction.MimeType("/app/imgd/icon.png?v=1"));
            Assert.AreEqual("application/octet-stream", UtilityFunction.MimeType("/app/imgd/data.unknownext"));
        }
    }
}
