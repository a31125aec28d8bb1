<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebForm2.TWebForm2" %>
<!DOCTYPE html>
<html>
<head><title>WebForm2</title></head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>
