/*
 * Maps four sample tables to entity classes that all share one SqlServerAccess singleton, built
 * from the TestMiniAccessConnection connection string. Each entity passes that singleton to its
 * EntityBase constructor. The static helpers forward search, fetch and delete calls to it, with a
 * condition whose {0}, {1}... placeholders are filled by position from the trailing arguments.
 * WithoutKeyEntity, PrimarykeyEntity and ForeignKeyEntity use plain fields. Every DataTypeEntity
 * setter refuses changes once the entity is marked deleted, and reports real changes on an entity
 * that is no longer new through ChangePropertyValue.
 */
using System;
using System.Collections.Generic;
using Dorteza.MiniAccess;
using Dorteza.MiniAccess.SqlServer;
using System.Configuration;

namespace TestMiniAccess.AccessEntity
{
    /// <summary>
    /// Members take the implicit values 0 to 3, so a new DataTypeEntity's IntEnumField starts as
    /// Int1, the field's default.
    /// </summary>
    public enum IntEnum
    {
        Int1,
        Int2,
        Int3,
        Int4,        
    }
    /// <summary>
    /// Also numbered 0 to 3 implicitly; NVarChar1 is the value a new DataTypeEntity's
    /// NVarCharEnumField starts with.
    /// </summary>
    public enum NVarCharEnum
    {
        NVarChar1,
        NVarChar2,
        NVarChar3,
        NVarChar4,
    }

    /// <summary>
    /// Sealed with a private constructor, so the static instance is the only object of this type,
    /// and every entity and helper below reaches the database through it.
    /// </summary>
    public sealed class TestMiniAccess :SqlServerAccess
    {
        /// <summary>
        /// Created eagerly by the type initializer. If the TestMiniAccessConnection entry is
        /// missing from the configuration file, the ConnectionStrings indexer returns null and
        /// reading ConnectionString throws, which surfaces as a TypeInitializationException on
        /// first use of the type.
        /// </summary>
        static readonly TestMiniAccess instance = new TestMiniAccess();

        TestMiniAccess()
            : base(ConfigurationManager.ConnectionStrings["TestMiniAccessConnection"].ConnectionString)
        {
        }
        public static TestMiniAccess GetInstance()
        {
            return instance;
        }
    }
    /// <summary>
    /// A table with no key column: a row can only be picked out by the values of all three fields,
    /// which is why Delete takes all of them.
    /// </summary>
    [TableMapAttribute("WithoutKeyTable")]
    public class WithoutKeyEntity : EntityBase<WithoutKeyEntity>
    {
        /// <summary>
        /// Binds the entity to the shared access object, the same one the static helpers of this
        /// class use.
        /// </summary>
        public WithoutKeyEntity() : base(TestMiniAccess.GetInstance()) { }

        private int field1;
        public int Field1
        {
            get { return this.field1; }
            set { this.field1 = value; }

        }
        private int field2;
        public int Field2
        {
            get { return this.field2; }
            set { this.field2 = value; }

        }
        private int field3;
        public int Field3
        {
            get { return this.field3; }
            set { this.field3 = value; }

        }
        public static IList<WithoutKeyEntity> GetAllEntities()
        {
            // Passes an empty condition and no template arguments to the same generic search that
            // SearchEntities uses.
            return TestMiniAccess.GetInstance().SearchEntities<WithoutKeyEntity>("");
        }

        /// <summary>
        /// condition is SQL text such as a WHERE clause whose {0}, {1}... placeholders are matched
        /// by position to templateArgs; for example "where Field1={0}" with the argument 5 fills
        /// {0} from 5.
        /// </summary>
        public static IList<WithoutKeyEntity> SearchEntities(string condition, params object[] templateArgs)
        {
            return TestMiniAccess.GetInstance().SearchEntities<WithoutKeyEntity>(condition, templateArgs);
        }

        public static void Delete(int f1, int f2, int f3)
        {
            // The condition matches any row holding all three values, so several identical rows
            // all meet it; the method is void and gives the caller no count of affected rows.
            TestMiniAccess.GetInstance().DeleteEntities<WithoutKeyEntity>("WHERE Field1={0} AND Field2={1} AND Field3={2}", f1, f2, f3);
        }

    }

    /// <summary>
    /// Holds a string PrimaryKeyId and two ints with plain setters that do no change tracking and
    /// no delete check.
    /// </summary>
    [TableMapAttribute("PrimaryKeyTable")]
    public class PrimarykeyEntity : EntityBase<PrimarykeyEntity>
    {
        public PrimarykeyEntity() : base(TestMiniAccess.GetInstance()) { }

        private string primaryKeyId;
        public string PrimaryKeyId
        {
            get { return this.primaryKeyId; }
            set { this.primaryKeyId = value; }

        }
        private int field1;
        public int Field1
        {
            get { return this.field1; }
            set { this.field1 = value; }

        }
        private int field2;
        public int Field2
        {
            get { return this.field2; }
            set { this.field2 = value; }

        }
    }
    /// <summary>
    /// Carries three string CompositeKey columns, a PrimaryKeyId, an int TableId and a Guid, all
    /// with plain setters and no static helpers.
    /// </summary>
    [TableMapAttribute("ForeignKeyTable")]
    public class ForeignKeyEntity : EntityBase<ForeignKeyEntity>
    {
        public ForeignKeyEntity() : base(TestMiniAccess.GetInstance()) { }

        private string compositeKey1;
        public string CompositeKey1
        {
            get { return this.compositeKey1; }
            set { this.compositeKey1 = value; }

        }
        private string compositeKey2;
        public string CompositeKey2
        {
            get { return this.compositeKey2; }
            set { this.compositeKey2 = value; }

        }
        private string compositeKey3;
        public string CompositeKey3
        {
            get { return this.compositeKey3; }
            set { this.compositeKey3 = value; }

        }
        private string primaryKeyId;
        public string PrimaryKeyId
        {
            get { return this.primaryKeyId; }
            set { this.primaryKeyId = value; }

        }
        private int tableId;
        public int TableId
        {
            get { return this.tableId; }
            set { this.tableId = value; }

        }
        private Guid guidField;
        public Guid GuidField
        {
            get { return this.guidField; }
            set { this.guidField = value; }

        }
        private int field1;
        public int Field1
        {
            get { return this.field1; }
            set { this.field1 = value; }

        }
        private int field2;
        public int Field2
        {
            get { return this.field2; }
            set { this.field2 = value; }

        }

    }

    /// <summary>
    /// One property per SQL Server column type under test. Every setter follows one sequence: throw
    /// OrMapException once IsDelete is set, return when the value is equal, store the value, then
    /// call ChangePropertyValue only when IsNew is false. Values set before the first Save
    /// therefore make no ChangePropertyValue call.
    /// </summary>
    [TableMapAttribute("DataTypeTable")]
    public class DataTypeEntity : EntityBase<DataTypeEntity>
    {
        public DataTypeEntity() : base(TestMiniAccess.GetInstance()) { }

        private int tableId;
        public int TableId
        {
            get { return this.tableId; }
            set { 
                // Checked before the equality test, so even assigning the current value to a
                // deleted entity throws.
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Equal values return early, so assigning 0 to a new entity, whose tableId already
                // defaults to 0, changes nothing.
                if (this.tableId != value)
                {
                    this.tableId = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("TableId", value);
                }
            }

        }
        private int intField;
        public int IntField
        {
            get { return this.intField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.intField != value)
                {
                    this.intField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("intField", value);
                }
            }

        }
        private IntEnum intEnumField;
        public IntEnum IntEnumField
        {
            get { return this.intEnumField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.intEnumField != value)
                {
                    this.intEnumField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("intEnumField", value);
                }
            }

        }
        private NVarCharEnum nVarCharEnumField;
        public NVarCharEnum NVarCharEnumField
        {
            get { return this.nVarCharEnumField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.nVarCharEnumField != value)
                {
                    this.nVarCharEnumField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("nVarCharEnumField", value);
                }
            }

        }
        private bool bitField;
        public bool BitField
        {
            get { return this.bitField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.bitField != value)
                {
                    this.bitField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("bitField", value);
                }
            }

        }
        private DateTime dateTimeField;
        public DateTime DateTimeField
        {
            get { return this.dateTimeField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // counts as equal and is not reported.
                if (this.dateTimeField != value)
                {
                    this.dateTimeField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("dateTimeField", value);
                }
            }

        }
        private decimal decimalField;
        public decimal DecimalField
        {
            get { return this.decimalField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.decimalField != value)
                {
                    this.decimalField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("decimalField", value);
                }
            }

        }
        private double floatField;
        public double FloatField
        {
            get { return this.floatField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Double comparison: assigning NaN always counts as a change, since NaN never
                // equals itself.
                if (this.floatField != value)
                {
                    this.floatField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("floatField", value);
                }
            }

        }
        private decimal moneyField;
        public decimal MoneyField
        {
            get { return this.moneyField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.moneyField != value)
                {
                    this.moneyField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("moneyField", value);
                }
            }

        }
        private string nTextField;
        public string NTextField
        {
            get { return this.nTextField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // String != compares contents, so assigning an equal string held in a different
                // object is ignored, while going from null to any string counts as a change.
                if (this.nTextField != value)
                {
                    this.nTextField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("nTextField", value);
                }
            }

        }
        private string nVarCharField;
        public string NVarCharField
        {
            get { return this.nVarCharField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.nVarCharField != value)
                {
                    this.nVarCharField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("nVarCharField", value);
                }
            }

        }
        private float realField;
        public float RealField
        {
            get { return this.realField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.realField != value)
                {
                    this.realField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("realField", value);
                }
            }

        }
        private Guid guidField;
        public Guid GuidField
        {
            get { return this.guidField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.guidField != value)
                {
                    this.guidField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("guidField", value);
                }
            }

        }
        private byte[] imageField;
        public byte[] ImageField
        {
            get { return this.imageField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // byte[] != compares references. A new array with the same bytes counts as a
                // change, while editing the stored array in place never passes through this setter
                // and is not reported.
                if (this.imageField != value)
                {
                    this.imageField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("imageField", value);
                }
            }

        }

        private byte[] varBinaryField;
        public byte[] VarBinaryField
        {
            get { return this.varBinaryField; }
            set
            {
                if (this.IsDelete)
                    throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Same reference comparison as ImageField: only a different array object counts as
                // a change.
                if (this.varBinaryField != value)
                {
                    this.varBinaryField = value;
                    //改变非新的实体的属性时标识为Update。
                    if (!this.IsNew)
                        this.ChangePropertyValue("varBinaryField", value);
                }
            }

        }

        /// <summary>
        /// Filters on intField with the value passed as the {0} argument; for example, Search(88)
        /// selects rows whose intField is 88.
        /// </summary>
        public static IList<DataTypeEntity> Search(int intValue)
        {
            string whereCondition = "WHERE intField={0}";
            return TestMiniAccess.GetInstance().SearchEntities<DataTypeEntity>(whereCondition, intValue);
        }
        /// <summary>
        /// Fetches a single row by id through the shared access object; UnitTest1 passes the
        /// TableId that Save assigned.
        /// </summary>
        public static DataTypeEntity GetEntity(int id)
        {
            return TestMiniAccess.GetInstance().FetechEntity<DataTypeEntity>(id);
        }
        /// <summary>
        /// Returns the int produced by DeleteEntity unchanged; the tests ignore it and recount rows
        /// instead.
        /// </summary>
        public static int Delete(int id)
        {
            return TestMiniAccess.GetInstance().DeleteEntity<DataTypeEntity>(id);
        }

        /// <summary>
        /// The same empty-condition search as WithoutKeyEntity.GetAllEntities; the tests use its
        /// Count as a before-and-after row tally.
        /// </summary>
        public static IList<DataTypeEntity> GetAllEntities()
        {
            return TestMiniAccess.GetInstance().SearchEntities<DataTypeEntity>("");
        }
    }
}
