namespace Dorteza.MiniAccess
{
    public enum ColumnMapType
    {
        PrimaryKeyMap = 0,
        PropertyMap = 1,
        ManyToOneMap =2
    }
}
