<%@ Page Language="C#" %>
<%@ Import Namespace="System.Linq" %>
<%@ Register Assembly="QualeNex.ExtendedListBox" Namespace="QualeNex.ExtendedListBox" TagPrefix="qn" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ExtendedListBox example</title></head>
<body>
  <form runat="server">
    <asp:ScriptManager runat="server" />
    <asp:ListBox ID="Colors" runat="server" SelectionMode="Multiple">
      <asp:ListItem>Red</asp:ListItem>
      <asp:ListItem>Green</asp:ListItem>
      <asp:ListItem>Blue</asp:ListItem>
    </asp:ListBox>
    <qn:ListBoxExtenderControl runat="server" TargetControlID="Colors" />
    <asp:Button ID="Submit" runat="server" Text="Submit" />
    <p id="received"><%= IsPostBack ? string.Join(",", Colors.GetSelectedIndices().Select(i => Colors.Items[i].Value)) : "" %></p>
  </form>
</body>
</html>
