-- Run after Dorteza.Foundation.sql in DortezaExample: the account context that web.config's
-- providers name (its password rules), their role category and one role for the page's RoleGroup.
INSERT INTO AccountContext (AccountContextCode, EnablePasswordRetrieval, EnablePasswordReset,
    RequiresQuestionAndAnswer, RequiresUniqueEmail, PasswordFormat, MaxInvalidPasswordAttempts,
    PasswordAttemptWindow, MinRequiredPasswordLength, MinRequiredPasswordSymbols, Title)
VALUES ('PublicUser', 0, 0, 0, 0, 'Hashed', 5, 10, 6, 0, 'Example site users')
GO
INSERT INTO RoleCategory (AccountContextCode, Title) VALUES ('PublicUser', 'GroupSiteOwner')
GO
INSERT INTO Role (RoleCategoryId, Name, LoweredName)
SELECT Id, 'Owner', 'owner' FROM RoleCategory WHERE AccountContextCode = 'PublicUser' AND Title = 'GroupSiteOwner'
GO
