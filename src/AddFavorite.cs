/*
 * Renders one anchor whose click handler asks the browser's window.external object to bookmark the
 * current page under its title. Text and Styles are plain fields, not view state, so values set in
 * code do not carry across postbacks.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
namespace Controls
{
    [ToolboxData("<{0}:AddFavorite runat=server></{0}:AddFavorite>")]
    public class AddFavorite : System.Web.UI.WebControls.WebControl
    {

        [DefaultValue("收藏示例商城"), Category("Appearance"), Description("收藏示例商城"), Bindable(true), Localizable(true)]
        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }
        private string text = "收藏示例商城";

        [DefaultValue("cursor:hand;"), Category("Appearance"), Description("自定义控件样式"), Bindable(true), Localizable(true)]
        public string Styles
        {
            get
            {
                return styles;
            }

            set
            {
                styles = value;
            }
        }
        private string styles = "cursor:hand;";


        protected override void Render(HtmlTextWriter output)
        {
            // Styles is attribute-encoded and Text is HTML-encoded before being spliced in, so a
            // double quote in Styles becomes an entity instead of ending the style attribute.
            string retStr = "<a onClick=\"window.external.AddFavorite(location.href,document.title)\" style=\"" + HttpUtility.HtmlAttributeEncode(styles) + "\">" + HttpUtility.HtmlEncode(text) + "</a>";
            output.Write(retStr);
        }
    }
}
