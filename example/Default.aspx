<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Dorteza example</title></head>
<body>
<form id="Main" runat="server">
  <p>
    <asp:LoginName ID="Name" runat="server" FormatString="Signed in as {0}." />
    <asp:LoginStatus ID="Status" runat="server" />
  </p>
  <asp:LoginView ID="View" runat="server">
    <AnonymousTemplate><p>Not signed in.</p></AnonymousTemplate>
    <LoggedInTemplate><p>Signed in, in no role group.</p></LoggedInTemplate>
    <RoleGroups>
      <asp:RoleGroup Roles="Owner">
        <ContentTemplate><p>Signed in, in role Owner.</p></ContentTemplate>
      </asp:RoleGroup>
    </RoleGroups>
  </asp:LoginView>
  <h2>Create a user</h2>
  <asp:CreateUserWizard ID="NewUser" runat="server" />
  <h2>Sign in</h2>
  <asp:Login ID="SignIn" runat="server" />
  <h2>Change password</h2>
  <asp:ChangePassword ID="NewPassword" runat="server" />
</form>
</body>
</html>
