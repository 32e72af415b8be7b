/*
 * Holds column metadata for a property in two forms: an attribute placed on the property itself,
 * and a plain class with the same values. The attribute's values are fixed where it is declared,
 * through its constructor and named arguments. ColumnMap gives every member a public setter,
 * including ColumnName, and adds PropertyName, so it can be filled in code without an attribute.
 */
using System;
using System.Data;
using Dorteza.MiniAccess.OrMap;

namespace Dorteza.MiniAccess
{
    /// <summary>
    /// The attribute may appear at most once on a property, and the compiler rejects it on any
    /// other kind of member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ColumnMapAttribute : Attribute
    {
        string columnName;

        #region [Common Column Field]
        string typeName;
        string declareType;
        DbType dbType;
        Type systemType;
        string computed;
        int length;
        /// <summary>
        /// Precision, scale, nullability and the computed flag are stored as strings, unlike
        /// Length, which is an int that defaults to 0.
        /// </summary>
        string prec;
        string scale;
        string nullable;
        ColumnMapType columnMapType;
        #endregion

        /// <summary>
        /// With this constructor ColumnName stays null, because it has no setter and so cannot be
        /// given as a named argument.
        /// </summary>
        public ColumnMapAttribute() { }

        public ColumnMapAttribute(string columnName)
        {
            this.columnName = columnName;
        }

        public string ColumnName
        {
            get { return columnName; }
        }

        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        public string DeclareType
        {
            get { return declareType; }
            set { declareType = value; }
        }

        public DbType DbType
        {
            get { return dbType; }
            set { dbType = value; }
        }

        public Type SystemType
        {
            get { return systemType; }
            set { systemType = value; }
        }

        public string Computed
        {
            get { return computed; }
            set { computed = value; }
        }

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        public string Prec
        {
            get { return prec; }
            set { prec = value; }
        }

        public string Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public string Nullable
        {
            get { return nullable; }
            set { nullable = value; }
        }

        public ColumnMapType ColumnMapType
        {
            get { return columnMapType; }
            set { columnMapType = value; }
        }


        /// <summary>
        /// Both flags default to false, so marking a property without naming IsInsert or IsUpdate
        /// leaves them off.
        /// </summary>
        bool isInsert;
        public bool IsInsert
        {
            get { return isInsert; }
            set { isInsert = value; }
        }

        bool isUpdate;
        public bool IsUpdate
        {
            get { return isUpdate; }
            set { isUpdate = value; }
        }
    }

    public class ColumnMap
    {
        public ColumnMap()
        {

        }
        public string ColumnName { get; set; }
        public string TypeName { get; set; }
        public string DeclareType { get; set; }
        public DbType DbType { get; set; }
        public Type SystemType { get; set; }
        public string Computed { get; set; }
        public int Length { get; set; }
        public string Prec { get; set; }
        public string Scale { get; set; }
        public string Nullable { get; set; }
        public string Type { get; set; }
        public string TrimTrailingBlanks { get; set; }
        public string FixedLenNullInSource { get; set; }
        public string Collation { get; set; }
        public ColumnMapType ColumnMapType { get; set; }
        /// <summary>
        /// This has no counterpart in the attribute, which never records the property it decorates.
        /// </summary>
        public string PropertyName { get; set; }
        public bool IsInsert { get; set; }
        public bool IsUpdate { get; set; }
    }
}
