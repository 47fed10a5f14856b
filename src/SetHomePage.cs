/*
 * Renders a link that, on click, applies the browser's homepage behavior to itself and calls
 * setHomePage with the Urls value. Text, Styles and Urls are plain fields with no view state.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
namespace Controls
{
    [ToolboxData("<{0}:SetHomePage runat=server></{0}:SetHomePage>")]
    public class SetHomePage : System.Web.UI.WebControls.WebControl
    {


        [Description("设为首页"), Category("Appearance"), Localizable(true), Bindable(true), DefaultValue("设为首页")]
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
        private string text = "设为首页";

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


        private string urls;

        [DefaultValue(""), Description("站点的Url绝对地址"), Category("Appearance"), Bindable(true), Localizable(true)]
        public string Urls
        {
            get { return urls; }
            set { urls = value; }
        }
        protected override void Render(HtmlTextWriter output)
        {
            // The encodings are layered in the order the browser undoes them: it first
            // attribute-decodes the onClick value, then parses the single-quoted JavaScript
            // string, so the JavaScript encoding is applied first and the attribute encoding wraps
            // it.
            string retStr = "<a  href=\"#\" onClick=\"this.style.behavior='url(#default#homepage)';this.setHomePage('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(urls)) + "');\" style=\"" + HttpUtility.HtmlAttributeEncode(styles) + "\">" + HttpUtility.HtmlEncode(text) + "</a>";
            output.Write(retStr);
        }

    }
}
