<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmwConsultas.aspx.cs" Inherits="Monumentos.frmwConsultas" %>
<!DOCTYPE html>
<html>
<head><title>Consultas</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="Id del monumento:" />
        <asp:TextBox ID="txtIdMonu" runat="server" />
        <asp:Button ID="btnAsignados" runat="server" Text="Espectáculos del monumento" OnClick="btnAsignados_Click" />
        <asp:Button ID="btnOrdenados" runat="server" Text="Todos por nombre del monumento" OnClick="btnOrdenados_Click" />
        <asp:Button ID="btnMayor" runat="server" Text="Espectáculo de mayor duración" OnClick="btnMayor_Click" />
        <br />
        <asp:ListBox ID="lstLista" runat="server" Rows="10" />
    </form>
</body>
</html>
