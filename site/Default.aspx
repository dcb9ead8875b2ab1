<%@ Page Language="C#" %>
<%@ Register TagPrefix="my" Namespace="myPart" Assembly="myPart" %>
<%@ Register TagPrefix="stubs" Namespace="stubs" Assembly="stubs" %>
<script runat="server">
    // Mono's System.Web has no web part zones: the stand-in adapter draws each part's frame.
    void Page_PreInit(object sender, EventArgs e)
    {
        Request.Browser.Adapters[typeof(System.Web.UI.WebControls.WebParts.WebPart)] = typeof(stubs.WebPartChrome);
    }
</script>
<!DOCTYPE html>
<html>
<head><title>myPart</title></head>
<body>
<form runat="server">
    <my:Finder ID="Finder" runat="server" />
    <my:Flipper ID="Flipper" runat="server" Height="300" />
    <stubs:SharedPropertyEditor runat="server" />
</form>
</body>
</html>
