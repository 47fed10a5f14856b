<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Categores.Loaddata();
    }

    protected void Reload_Click(object sender, EventArgs e)
    {
        Categores.ReLoaddata();
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Controls 示例</title></head>
<body>
    <form id="form1" runat="server">
        <cc:Messageshow ID="Message" runat="server" Infotype="1" Msg="保存成功" />
        <cc:AddFavorite ID="Favorite" runat="server" />
        <cc:SetHomePage ID="HomePage" runat="server" Urls="http://127.0.0.1:8080/" />
        <cc:HelpCtrl ID="Help" runat="server" ImageURL="images/help.gif" Header="商品分类" FontColor="red" Text="选择商品所属的分类" />
        <cc:categoresdrop ID="Categores" runat="server" />
        <asp:Button ID="Reload" runat="server" Text="重新加载" OnClick="Reload_Click" />
    </form>
</body>
</html>
