/*
 * An entity marks itself new or deleted, names its key properties and saves itself.
 */
using Dorteza.MiniAccess.OrMap;
namespace Dorteza.MiniAccess
{
    public interface IEntity
    {
        bool IsNew { get; set; }
        bool IsDelete { get; set; }
        string[] KeyPropertyNames { get; }
        int Save();
    }
}
