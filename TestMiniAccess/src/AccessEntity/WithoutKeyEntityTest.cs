/*
 * Checks that a keyless WithoutKeyEntity row can be inserted, found and deleted, using the row
 * count or a search on Field1=1, Field2=2, Field3=3 before and after each step. Both tests use the
 * same values in the live table and delete them by value at the end.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TestMiniAccess.AccessEntity;

namespace TestMiniAccess.AccessEntity
{
    /// <summary>
    ///这是 WithoutKeyEntityTest 的测试类，旨在
    ///包含所有 WithoutKeyEntityTest 单元测试
    ///</summary>
    [TestClass()]
    public class WithoutKeyEntityTest
    {


        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }


        [TestMethod()]
        public void InsertWithoutKeyEntityTest()
        {
            WithoutKeyEntity entity = new WithoutKeyEntity();
            entity.Field1 = 1;
            entity.Field2 = 2;
            entity.Field3 = 3;
            int countBefore = WithoutKeyEntity.GetAllEntities().Count;
            // Save on a new entity inserts, which the next assertion checks as exactly one more
            // row.
            entity.Save();
            Assert.AreEqual(countBefore + 1, WithoutKeyEntity.GetAllEntities().Count);
            WithoutKeyEntity.Delete(1, 2, 3);
            Assert.AreEqual(countBefore, WithoutKeyEntity.GetAllEntities().Count);
        }


        [TestMethod()]
        public void SearchWithoutKeyEntityTest()
        {
            WithoutKeyEntity entity = new WithoutKeyEntity();
            entity.Field1 = 1;
            entity.Field2 = 2;
            entity.Field3 = 3;
            entity.Save();

            // Holds the matches after the insert, at least one; after Delete, the same search must
            // find exactly one fewer.
            int entityCount = WithoutKeyEntity.SearchEntities("where Field1={0} and Field2={1} and Field3={2}", 1, 2, 3).Count;
            Assert.AreEqual(true, entityCount > 0);
            WithoutKeyEntity.Delete(1, 2, 3);
            int entityCount2 = WithoutKeyEntity.SearchEntities("where Field1={0} and Field2={1} and Field3={2}", 1, 2, 3).Count;
            Assert.AreEqual(entityCount - 1, entityCount2);


        }
    }
}
