<%@ Page Language="C#" %>
<%@ Register Assembly="QualeNex.ExtendedListBox" Namespace="QualeNex.ExtendedListBox" TagPrefix="qn" %>
<form runat="server">
  <asp:ScriptManager runat="server" />
  <asp:ListBox ID="Plain" runat="server" SelectionMode="Multiple" />
  <qn:ListBoxExtenderControl runat="server" TargetControlID="Plain" MoveToSelectedImageUrl="~/Images/Right.png" />
  <asp:ListBox ID="Styled" runat="server" SelectionMode="Multiple" />
  <qn:ListBoxExtenderControl runat="server" TargetControlID="Styled" ContainerCssClass="pagePicker" />
</form>
