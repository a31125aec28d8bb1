<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebForm1.TWebForm1" %>
<!DOCTYPE html>
<html>
<head><title>WebForm1</title></head>
<body>
	<form id="Form1" runat="server">
		<p>
			<asp:Label id="Label1" runat="server" AssociatedControlID="TextBox1">First field</asp:Label>
			<asp:TextBox id="TextBox1" runat="server" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="The first field is required." />
		</p>
		<p>
			<asp:Label id="Label2" runat="server" AssociatedControlID="TextBox2">Second field</asp:Label>
			<asp:TextBox id="TextBox2" runat="server" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="The second field is required." />
		</p>
		<asp:Button id="Button1" runat="server" Text="Next" />
	</form>
</body>
</html>
