/*
 * Tracks the life of an entity so that a single Save call picks the right IAccess action. A fresh
 * object is inserted, a loaded object with recorded changes is updated, and one flagged by
 * IsDelete is deleted. Derived property setters report changes through ChangePropertyValue. The
 * values it records decide whether an update is needed and, through OldKeyValues, which key values
 * locate the row. Key property names come from IAccess on first use and are cached per instance.
 */
using System;
using System.Collections.Generic;

namespace Dorteza.MiniAccess
{
    /// <summary>
    /// 作为所有实体类的基类，负责实现实体类的生存周期。一个对象从生成、到数据库保存、到获取、到更新或删除，负责同步实体对象的状态。
    /// 派生类只要拥有默认构造器即可。
    /// </summary>
    /// <typeparam name="T">派生类的类型。</typeparam>
    public abstract class EntityBase<T> : IEntity where T : EntityBase<T>, new()
    {

        /// <summary>
        /// 用于实现对数据的保存、更新、删除。
        /// </summary>
        private IAccess access;

        /// <summary>
        /// 主要当使用Save函数时判断是应该Insert数据库还是应该Update数据库
        /// </summary>
        private bool isNew;
        /// <summary>
        /// 判断当前对象是否被删除过，一般在Entity的客户程序中不能够使用此属性
        /// </summary>
        private bool isDelete;

        /// <summary>
        /// 用于保存老数据的字段值，在使用Update保存或修改一个Entity的属性的时候有用。只保存目前和老值不同的属性。
        /// </summary>
        private IDictionary<string, object> oldPropertyValues;

        /// <summary>
        /// 用于保存主键属性名称列表
        /// </summary>
        private string[] keyPropertyNames = null;

        /// <summary>
        /// 唯一的构造器
        /// </summary>
        public EntityBase(IAccess access)
        {
            // Until IsNew is set to false, Save treats the object as a row still to be inserted.
            this.access = access;
            // 最初被构造出来，一定是isNew的
            isNew = true;
            isDelete = false;
            oldPropertyValues = new Dictionary<string, object>();
        }

        /// <summary>
        /// 判断当前对象是否为数据库新对象。
        /// </summary>
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        /// <summary>
        /// 判断当前对象是否被删除过，一般在Entity的客户程序中不能够使用此属性
        /// </summary>
        public bool IsDelete
        {
            get
            {
                return isDelete;
            }
            set
            {
                isDelete = value;
            }
        }

        /// <summary>
        /// 获取对象属性中的主键列表
        /// </summary>
        public string[] KeyPropertyNames
        {
            get
            {
                // Looked up once per instance; an empty array is cached as well, so IAccess is not
                // asked again.
                if (keyPropertyNames == null)
                {
                    keyPropertyNames = access.GetKeyPropertyNames<T>();
                }
                return keyPropertyNames;
            }
        }

        /// <summary>
        /// 保存一个对象。
        /// </summary>
        /// <returns>保存时影响到的记录条数。</returns>
        /// <exception cref="OrMapException">如果对应的数据表没有主键，可能引发异常。
        /// 此基类使用了数据访问类的GetKeyPropertyNames方法。
        /// 如果提供的是空数组，将引发异常。</exception>
        public virtual int Save()
        {
            // New and not deleted inserts; new and deleted does nothing and returns 0; loaded and
            // deleted deletes; loaded with recorded changes updates; loaded with none returns 0.
            int result = 0;
            // 如果是新对象且没有被标为删除
            if (isNew && !isDelete)
            {
                // The cast goes through object because C# cannot convert this to T directly, even
                // with the constraint.
                result = access.InsertEntity<T>((T)(object)this);
                isNew = false;
            }
            else if (!isNew)
            {
                // 如果没有主键的话，我们的处理方式就行不通了。
                if (KeyPropertyNames.Length == 0)
                {
                    // Checked before both delete and update, since both locate the row by its key
                    // values.
                    throw new OrMapException("EntityBase基类中的Delete和Update实现不支持无主键的数据表");
                }

                // 如果目前是isDelete已经被标为删除，这个时候会无视PropertyChanged的值，直接将对象从数据表删除，
                if (isDelete)
                {
                    // After deletion the object counts as new again, but isDelete stays true. A
                    // further Save then fits no branch and returns 0 until IsDelete is cleared.
                    result = access.DeleteEntity<T>(OldKeyValues);
                    isNew = true;
                    oldPropertyValues.Clear();
                }
                // 如果IsDelete没有被标为删除，则要检查是否改变过字段值
                else if (!isDelete && oldPropertyValues.Count > 0)
                {
                    // OldKeyValues is read before the recorded values are cleared, and clearing
                    // afterwards makes a second Save with no new changes do nothing.
                    result = access.UpdateEntity<T>((T)(object)this, OldKeyValues);
                    oldPropertyValues.Clear();
                }

            }
            return result;
        }

        /// <summary>
        /// 获取保存老数据的集合
        /// </summary>
        private IDictionary<string, object> OldPropertyValues
        {
            get
            {
                return oldPropertyValues;
            }
        }

        /// <summary>
        /// 当提供给外界设置值的属性变化之前，通过此函数绑定新值和老值。它能够集中处理所有要设置的属性。
        /// 当外部首先将对象标为“已删除”时，此属性就失效了
        /// </summary>
        protected void ChangePropertyValue(string property, object value)
        {
            // Only the first change records the value: it is the one the row still holds, so a
            // later change keeps it and OldKeyValues still locates the row.
            if (oldPropertyValues.ContainsKey(property))
            {
                return;
            }

            oldPropertyValues[property] = value;
        }

        /// <summary>
        /// 获取对象主键属性的老值数组
        /// </summary>
        protected virtual object[] OldKeyValues
        {
            get
            {
                // Each key uses its recorded value when one exists, otherwise the current property
                // value read by reflection. A key name that is not a public property of T makes
                // GetProperty return null, and GetValue then throws.
                string[] names = KeyPropertyNames;
                object[] result = new object[names.Length];

                Type t = typeof(T);

                // 从对象库中检索object对象
                for (int i = 0; i < names.Length; i++)
                {
                    if (this.oldPropertyValues.ContainsKey(names[i]))
                    {
                        result[i] = oldPropertyValues[names[i]];
                    }
                    else
                    {
                        result[i] = t.GetProperty(names[i]).GetValue(this, null);
                    }
                }

                return result;
            }
        }

    }

}
