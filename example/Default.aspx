<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set once; on postback the option comes back from view state.
        if (!IsPostBack)
            Accordion1.Settings["collapsible"] = true;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DNJ accordion example</title>
    <link rel="stylesheet" type="text/css" href="themes/base/jquery-ui.css" />
</head>
<body>
    <form id="form1" runat="server">
        <dnj:DNJAccordion ID="Accordion1" runat="server">
            <dnj:DNJBox ID="Box1" runat="server" Title="First">
                <Content>The first panel, open at start.</Content>
            </dnj:DNJBox>
            <dnj:DNJBox ID="Box2" runat="server" Title="Second">
                <Content>The second panel.</Content>
            </dnj:DNJBox>
            <dnj:DNJBox ID="Box3" runat="server" Title="Third">
                <Content>The third panel.</Content>
            </dnj:DNJBox>
        </dnj:DNJAccordion>
        <p>
            <dnj:DNJTheme ID="BaseTheme" runat="server" Title="Base theme" CssUrl="themes/base/jquery-ui.css" Thumbnail="themes/base/images/ui-icons_444444_256x240.png" />
        </p>
        <asp:Button ID="PostBack" runat="server" Text="Post back" />
    </form>
</body>
</html>
