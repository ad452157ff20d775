<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="iTextSharpProject.Default" %>
<!DOCTYPE html>
<html>
<body>
    <form id="formPdf" runat="server">
        <asp:Label ID="lblTitel" runat="server" Text="Create a PDF-document with iTextSharp" /><br />
        <asp:Button ID="btnCreatePdf" runat="server" Text="Create PDF" OnClick="btnCreatePdf_Click" /><br />
        <asp:Label ID="lblError" runat="server" />
    </form>
</body>
</html>
