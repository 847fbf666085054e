/*
 * Lists the local machine's user accounts by searching the machine context with an empty
 * UserPrincipal as the filter, which matches every user. The SAM account names come back in the
 * order the searcher returns them.
 */
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;

namespace Garranix.Classes
{
    public static class RSDAccount
    {
        /// <summary>The names of the local user accounts (Windows only).</summary>
        public static List<string> ListAccounts()
        {
            var accounts = new List<string>();
            using (PrincipalContext principalContext = new PrincipalContext(ContextType.Machine))
            using (PrincipalSearcher searcher = new PrincipalSearcher(new UserPrincipal(principalContext)))
            {
                foreach (Principal user in searcher.FindAll())
                {
                    accounts.Add(user.SamAccountName);
                }
            }
            return accounts;
        }
    }
}
