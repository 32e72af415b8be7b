/*
 * Role provider over the Account tables. The roles it serves are those of one role category: the
 * RoleCategory row whose Title is the configured roleCatalogTitle within the account context
 * (from defaultAccountContext, or from the IAccountRoleSetter named by accountRoleSetter, as the
 * membership provider takes it). Users are the account context's registered users; a user holds a
 * role through a UsersInRoles row. Names are matched in lower case.
 * Creating a role or a link that already exists changes nothing, and removing a link that does not
 * exist changes nothing; an unknown user or role in AddUsersToRoles, RemoveUsersFromRoles,
 * GetUsersInRole and FindUsersInRole raises ProviderException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Linq;
using System.Transactions;
using System.Web.Security;
using Dorteza.Account.EntityAccess;

namespace Dorteza.Account
{
    /// <summary>
    /// Every public call works out the account context and role category again through
    /// GetAccountContextCode and GetRoleCategory, so the only state kept between calls is the
    /// configuration strings that Initialize stores. Lookups come in two kinds. GetRole and
    /// GetUserByName return null for an empty name or a missing row. GetExistingRole and
    /// GetExistingUser turn that null into a ProviderException. The multi-row writes resolve every
    /// name before they open a TransactionScope, so an unknown name stops the call before any row
    /// is written. Initialize must run first, because every lookup reads the fields it fills.
    /// </summary>
    public class DortezaRoleProvider : RoleProvider
    {
        /// <summary>
        /// Title of the RoleCategory row this provider serves. It stays "" until Initialize copies
        /// the roleCatalogTitle setting, and it becomes null if that setting is absent.
        /// </summary>
        private string roleCatalogTitle = "";
        /// <summary>
        /// Type name resolved with Type.GetType. When it is non-empty, it takes the place of
        /// accountContextCode in every lookup.
        /// </summary>
        private string accountRoleSetter = "";
        private string accountContextCode = "";
        /// <summary>
        /// Only a label; no lookup in this class reads it.
        /// </summary>
        private string applicationName;

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");
            if (String.IsNullOrEmpty(name))
                name = "DortezaRoleProvider";
            // NameValueCollection.Add appends to an existing key instead of replacing it. The
            // empty entry is therefore removed first, so the description holds one value when
            // base.Initialize reads it.
            if (String.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", "Dorteza Role provider");
            }
            base.Initialize(name, config);
            // A missing key reads as null here, not "", so an absent roleCatalogTitle makes every
            // category lookup search for a null title.
            roleCatalogTitle = config["roleCatalogTitle"];
            accountContextCode = config["defaultAccountContext"];
            // Only a non-empty setting replaces the "" default, which keeps GetAccountContextCode
            // on the configured context otherwise.
            if (!String.IsNullOrEmpty(config["accountRoleSetter"]))
            {
                accountRoleSetter = config["accountRoleSetter"];
            }
            // This already instantiates any configured setter type. Example: title "Staff" and
            // context "CN" give "Title(Staff),AccountContext(CN)".
            applicationName = "Title(" + roleCatalogTitle + "),AccountContext(" + GetAccountContextCode() + ")";
        }

        public override string ApplicationName
        {
            get
            {
                return applicationName;
            }
            // Changing the label does not change which category or context the lookups use.
            set
            {
                applicationName = value;
            }
        }

        private string GetAccountContextCode()
        {
            // A new setter instance is created on each call, so the context is asked for again on
            // every lookup.
            if (!String.IsNullOrEmpty(accountRoleSetter))
            {
                IAccountRoleSetter setter = Activator.CreateInstance(Type.GetType(accountRoleSetter)) as IAccountRoleSetter;
                return setter.AccountContextCode;
            }
            return accountContextCode;
        }

        private RoleCategoryEntity GetRoleCategory()
        {
            // Not cached: a category added or renamed after startup is seen on the next call.
            // Returns null when no row matches.
            return RoleCategoryEntity.FetchByUIX_AccountContextCode_Title(GetAccountContextCode(), roleCatalogTitle);
        }

        private RoleEntity GetRole(string roleName)
        {
            // An empty or null name returns null without a query, so callers see "not found"
            // instead of an exception.
            if (String.IsNullOrEmpty(roleName))
                return null;
            RoleCategoryEntity category = GetRoleCategory();
            if (category == null)
                return null;
            // Only the lower-cased name is compared, so "Admin" and "ADMIN" find the same row.
            return RoleEntity.FetchByUIX_RoleCategoryId_LoweredName(category.Id, roleName.ToLower());
        }

        private RoleEntity GetExistingRole(string roleName)
        {
            RoleEntity role = GetRole(roleName);
            if (role == null)
                throw new ProviderException("无效的角色名称：" + roleName);
            return role;
        }

        private RegisterUserEntity GetUserByName(string username)
        {
            if (String.IsNullOrEmpty(username))
                return null;
            return RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredUserName(GetAccountContextCode(), username.ToLower());
        }

        private RegisterUserEntity GetExistingUser(string username)
        {
            RegisterUserEntity rue = GetUserByName(username);
            if (rue == null)
                throw new ProviderException("无效的用户名称：" + username);
            return rue;
        }

        /// <summary>
        /// Creates the role in the configured category, which must exist. An existing role is left
        /// as it is.
        /// </summary>
        public override void CreateRole(string roleName)
        {
            // Commas are refused as well as empty names, before any database access.
            if (String.IsNullOrEmpty(roleName) || roleName.Contains(","))
                throw new ArgumentException("无效的角色名称：" + roleName, "roleName");
            RoleCategoryEntity category = GetRoleCategory();
            // A missing category is an error here, while the read methods just return empty
            // results or false.
            if (category == null)
                throw new ProviderException("找不到角色类别：" + roleCatalogTitle);
            // Asking for "ADMIN" when "Admin" exists returns here, and the stored name keeps its
            // first casing.
            if (RoleEntity.FetchByUIX_RoleCategoryId_LoweredName(category.Id, roleName.ToLower()) != null)
                return;
            RoleEntity role = new RoleEntity();
            role.RoleCategoryId = category.Id;
            role.Name = roleName;
            // LoweredName is the matching key; Name keeps the caller's casing for display.
            role.LoweredName = roleName.ToLower();
            role.Save();
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            // An unknown or empty name returns false instead of throwing.
            RoleEntity role = GetRole(roleName);
            if (role == null)
                return false;
            // Passing "" counts every linked user. This check runs before the transaction opens.
            if (throwOnPopulatedRole && role.FindRegisterUserEntities("").Count > 0)
                throw new ProviderException("不能删除有用户的角色：" + roleName);
            // The links are removed and the role is saved with IsDelete set inside one scope.
            // Without ts.Complete, disposing the scope rolls both back.
            using (TransactionScope ts = new TransactionScope())
            {
                UsersInRolesEntity.DeleteByRoleId(role.Id);
                role.IsDelete = true;
                role.Save();
                ts.Complete();
            }
            return true;
        }

        public override bool RoleExists(string roleName)
        {
            return GetRole(roleName) != null;
        }

        /// <summary>
        /// Links every user to every role; links that exist already are kept as they are.
        /// </summary>
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            // ToList runs the lookups now. Roles are checked before users, so an unknown role is
            // reported first, and nothing is written either way.
            IList<RoleEntity> roles = roleNames.Select(GetExistingRole).ToList();
            IList<RegisterUserEntity> users = usernames.Select(GetExistingUser).ToList();
            IList<UsersInRolesEntity> links = new List<UsersInRolesEntity>();
            foreach (RegisterUserEntity rue in users)
            {
                foreach (RoleEntity role in roles)
                {
                    // Pairs that already exist are skipped. Example: 2 users by 3 roles with one
                    // existing link gives 5 new links.
                    if (UsersInRolesEntity.Fetch(rue.UserGuid, role.Id) == null)
                    {
                        UsersInRolesEntity link = new UsersInRolesEntity();
                        link.UserGuid = rue.UserGuid;
                        link.RoleId = role.Id;
                        links.Add(link);
                    }
                }
            }
            // All new links are saved in one transaction, so a failed save leaves none of them.
            using (TransactionScope ts = new TransactionScope())
            {
                foreach (UsersInRolesEntity link in links)
                    link.Save();
                ts.Complete();
            }
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            IList<RoleEntity> roles = roleNames.Select(GetExistingRole).ToList();
            IList<RegisterUserEntity> users = usernames.Select(GetExistingUser).ToList();
            // Deletes share one transaction, so a failure part way leaves every link in place.
            using (TransactionScope ts = new TransactionScope())
            {
                foreach (RegisterUserEntity rue in users)
                {
                    foreach (RoleEntity role in roles)
                        UsersInRolesEntity.Delete(rue.UserGuid, role.Id);
                }
                ts.Complete();
            }
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            RegisterUserEntity rue = GetUserByName(username);
            RoleEntity role = GetRole(roleName);
            // Unknown names give false instead of throwing, unlike the add and remove methods.
            if (rue == null || role == null)
                return false;
            return UsersInRolesEntity.Fetch(rue.UserGuid, role.Id) != null;
        }

        public override string[] GetRolesForUser(string username)
        {
            RegisterUserEntity rue = GetUserByName(username);
            RoleCategoryEntity category = GetRoleCategory();
            // Returns an empty array when either the user or the category is missing.
            if (rue == null || category == null)
                return new string[0];
            // Only roles of the served category are returned, sorted by lowered name but given
            // with their stored casing.
            return category.GetRoleEntities(rue.UserGuid).Select(r => r.Name).ToArray();
        }

        public override string[] GetUsersInRole(string roleName)
        {
            // An unknown role throws. Passing "" lists every linked user.
            return GetExistingRole(roleName).FindRegisterUserEntities("").Select(u => u.UserName).ToArray();
        }

        /// <summary>
        /// The users of the role whose name contains usernameToMatch ("" matches all), sorted by name.
        /// </summary>
        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            // Null is treated as "". The text is lower-cased because it is compared with
            // LoweredUserName. Example: "Bo" becomes "%bo%", which matches "bob" and "jimbo".
            return GetExistingRole(roleName).FindRegisterUserEntities((usernameToMatch ?? "").ToLower()).Select(u => u.UserName).ToArray();
        }

        public override string[] GetAllRoles()
        {
            RoleCategoryEntity category = GetRoleCategory();
            // Returns an empty array when the category is missing.
            if (category == null)
                return new string[0];
            return category.GetRoleEntities().Select(r => r.Name).ToArray();
        }
    }
}
