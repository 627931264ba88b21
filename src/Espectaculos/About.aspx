<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="Monumentos.About" %>
<!DOCTYPE html>
<html>
<head><title>Acerca de</title></head>
<body>
    <p>Espectáculos: consulta de los espectáculos que se hacen en los monumentos.</p>
    <a href="frmwConsultas.aspx">Consultas</a>
</body>
</html>
