/*
 * Round-trips a DataTypeEntity that touches every mapped column type: it fills a new entity, saves
 * it, reads the row back by TableId and compares each property. InsertEntityTest also counts all
 * rows before and after, to show that the insert added one row and the delete removed it.
 * UpdateEntityTest saves twice, changing every value except TableId in between. Because the
 * setters report changes only when IsNew is false, the second Save depends on the first Save
 * leaving the entity no longer new.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TestMiniAccess.AccessEntity;

namespace TestMiniAccess.AccessEntity
{
    [TestClass()]
    public class UnitTest1
    {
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
        private TestContext testContextInstance;

        [TestInitialize()]
        public void MyTestInitialize()
        {
        }

        [TestMethod]
        public void TestMethod1()
        {
        }

        [TestMethod]
        public void InsertEntityTest()
        {
            DataTypeEntity entity1 = new DataTypeEntity();
            // All these assignments happen while the entity is new, so none of them calls
            // ChangePropertyValue before the first Save.
            entity1.BitField = true;
            entity1.DateTimeField = DateTime.Now;
            entity1.DecimalField = 1234.5678m;
            entity1.FloatField = 555.666;
            entity1.GuidField = Guid.NewGuid();
            entity1.ImageField = new byte[] { 1, 2, 3, 4, 5, 6 };
            entity1.IntEnumField = IntEnum.Int1;
            entity1.IntField = 88;
            entity1.MoneyField = 88.88m;
            entity1.NTextField = "NTextField";
            entity1.NVarCharEnumField = NVarCharEnum.NVarChar1;
            entity1.NVarCharField = "NVarCharField";
            entity1.RealField = 333.444f;
            // TableId already defaults to 0, so this assignment changes nothing; the key comes
            // from Save, as the next assertion shows.
            entity1.TableId = 0;
            entity1.VarBinaryField = new byte[] { 10, 20, 30, 40, 50, 60 };
            int countBefore = DataTypeEntity.GetAllEntities().Count;  //为了维涉及到的表空间表中原来的数据不变。
            entity1.Save();
            Assert.AreNotEqual(0, entity1.TableId);  //插入完毕后，自增ID一定不为0
            Assert.AreEqual(countBefore + 1 , DataTypeEntity.GetAllEntities().Count); //表中应该多一条数据

            DataTypeEntity retrieveEntity = DataTypeEntity.GetEntity(entity1.TableId);

            Assert.AreEqual(entity1.BitField, retrieveEntity.BitField);
            // ToLongDateString keeps only the date, formatted for the current culture, so the time
            // part and any precision lost in the database are not compared.
            Assert.AreEqual(entity1.DateTimeField.ToLongDateString(), retrieveEntity.DateTimeField.ToLongDateString());  //日期到sqlserver
            Assert.AreEqual(entity1.DecimalField, retrieveEntity.DecimalField);
            // FloatField allows a difference of up to 0.01, so 555.666 passes for any value from
            // 555.656 to 555.676, while RealField below must match exactly.
            Assert.AreEqual(entity1.FloatField, retrieveEntity.FloatField, 0.01);
            Assert.AreEqual(entity1.GuidField, retrieveEntity.GuidField);
            // Only the byte at index 2 is compared, here 3; the array length and the other bytes
            // are not checked.
            Assert.AreEqual(entity1.ImageField[2], retrieveEntity.ImageField[2]);
            Assert.AreEqual(entity1.IntEnumField, retrieveEntity.IntEnumField);
            Assert.AreEqual(entity1.IntField, retrieveEntity.IntField);
            Assert.AreEqual(entity1.MoneyField, retrieveEntity.MoneyField);
            Assert.AreEqual(entity1.NTextField, retrieveEntity.NTextField);
            Assert.AreEqual(entity1.NVarCharEnumField, retrieveEntity.NVarCharEnumField);
            Assert.AreEqual(entity1.NVarCharField, retrieveEntity.NVarCharField);
            Assert.AreEqual(entity1.RealField, retrieveEntity.RealField);
            Assert.AreEqual(entity1.TableId, retrieveEntity.TableId);
            Assert.AreEqual(entity1.VarBinaryField[3], retrieveEntity.VarBinaryField[3]);
            DataTypeEntity.Delete(entity1.TableId);
            Assert.AreEqual(countBefore, DataTypeEntity.GetAllEntities().Count);  //为了不影响测试结果，应该将影响到的数据还原
        }

        [TestMethod]
        public void UpdateEntityTest()
        {
            DataTypeEntity entity1 = new DataTypeEntity();
            entity1.BitField = true;
            entity1.DateTimeField = DateTime.Now;
            entity1.DecimalField = 1234.5678m;
            entity1.FloatField = 555.666;
            entity1.GuidField = Guid.NewGuid();
            entity1.ImageField = new byte[] { 1, 2, 3, 4, 5, 6 };
            entity1.IntEnumField = IntEnum.Int1;
            entity1.IntField = 88;
            entity1.MoneyField = 88.88m;
            entity1.NTextField = "NTextField";
            entity1.NVarCharEnumField = NVarCharEnum.NVarChar1;
            entity1.NVarCharField = "NVarCharField";
            entity1.RealField = 333.444f;
            entity1.TableId = 0;
            entity1.VarBinaryField = new byte[] { 10, 20, 30, 40, 50, 60 };
            // After this Save the entity carries a generated TableId, which the second Save and
            // the final fetch reuse.
            entity1.Save();

            // Each value differs from the one just saved, so every setter passes its equality
            // check and, with IsNew false, reports the change.
            entity1.BitField = false;
            entity1.DateTimeField = DateTime.Now;
            entity1.DecimalField = 5678.1234m;
            entity1.FloatField = 666.555;
            entity1.GuidField = Guid.NewGuid();
            entity1.ImageField = new byte[] { 11, 22, 33, 44, 55, 66 };
            entity1.IntEnumField = IntEnum.Int2;
            entity1.IntField = 99;
            entity1.MoneyField = 99.99m;
            entity1.NTextField = "New NTextField";
            entity1.NVarCharEnumField = NVarCharEnum.NVarChar2;
            entity1.NVarCharField = "New NVarCharField";
            entity1.RealField = 444.333f;
            entity1.VarBinaryField = new byte[] { 12, 23, 34, 45, 56, 67 };
            entity1.Save();

            // Reads the row under the unchanged TableId, so the assertions see the values written
            // by the second Save.
            DataTypeEntity retrieveEntity = DataTypeEntity.GetEntity(entity1.TableId);

            Assert.AreEqual(entity1.BitField, retrieveEntity.BitField);
            Assert.AreEqual(entity1.DateTimeField.ToLongDateString(), retrieveEntity.DateTimeField.ToLongDateString());  //日期到sqlserver
            Assert.AreEqual(entity1.DecimalField, retrieveEntity.DecimalField);
            Assert.AreEqual(entity1.FloatField, retrieveEntity.FloatField, 0.01);
            Assert.AreEqual(entity1.ImageField[2], retrieveEntity.ImageField[2]);
            Assert.AreEqual(entity1.IntEnumField, retrieveEntity.IntEnumField);
            Assert.AreEqual(entity1.IntField, retrieveEntity.IntField);
            Assert.AreEqual(entity1.MoneyField, retrieveEntity.MoneyField);
            Assert.AreEqual(entity1.NTextField, retrieveEntity.NTextField);
            Assert.AreEqual(entity1.NVarCharEnumField, retrieveEntity.NVarCharEnumField);
            Assert.AreEqual(entity1.NVarCharField, retrieveEntity.NVarCharField);
            Assert.AreEqual(entity1.RealField, retrieveEntity.RealField);
            Assert.AreEqual(entity1.TableId, retrieveEntity.TableId);
            Assert.AreEqual(entity1.VarBinaryField[3], retrieveEntity.VarBinaryField[3]);

            DataTypeEntity.Delete(entity1.TableId);
        }

    }
}
