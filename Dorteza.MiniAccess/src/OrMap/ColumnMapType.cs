/*
 * Kinds of column mapping: primary key, property, many-to-one or one-to-one.
 */
using Dorteza.MiniAccess.OrMap;
namespace Dorteza.MiniAccess.OrMap
{
    public enum ColumnMapType
    {
        PrimaryKeyMap,
        PropertyMap,
        ManyToOneMap,
        OneToOneMap
    }
}
