/*
 * Supplies a provider's connection string in place of the configuration file. An access class
 * whose provider is named P uses the type named by appSettings "P_Setter" when that key is set.
 */
namespace Dorteza.Foundation
{
    public interface IDataSourceSetter
    {
        string GetConnectionString();
    }
}
