/*
 * Lets callers read the account chosen in a window through one property.
 */
using BriveTor.Accounts;

namespace BriveTor
{
    public interface IAuthWindow
    {
        Account SelectedAccount { get; }
    }
}
