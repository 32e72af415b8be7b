/*
 * Supplies the account context in place of the provider's configuration: the membership provider
 * creates the type named by its "accountRoleSetter" setting and uses its AccountContextCode.
 */
namespace Dorteza.Account.EntityAccess
{
    public interface IAccountRoleSetter
    {
        string AccountContextCode { get; }
    }
}
