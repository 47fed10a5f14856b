/*
 * Renders a one-row message table whose CSS class is chosen from Infotype, with an optional inline
 * style and the message text HTML-encoded. All three properties are plain fields, and the markup
 * is built in a StringBuilder and written in one call.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Text;
namespace Controls
{
    [ToolboxData("<{0}:Messageshow runat=server></{0}:Messageshow>")]
    public class Messageshow : System.Web.UI.WebControls.WebControl
    {
        #region 属性

        [Description("要提示的信息"), Category("Appearance"), DefaultValue("要提示的信息"), Localizable(true), Bindable(true)]
        public string Msg
        {
            get
            {
                return msgfield;
            }

            set
            {
                msgfield = value;
            }
        }
        private string msgfield = "要提示的信息";



        /// <summary>
        /// 消息类型 0常规 1成功 2失败
        /// </summary>
        [Bindable(true), Category("Appearance"), DefaultValue("Fail"), Localizable(true), Description("消息类型 0常规 1成功 2失败")]
        public string Infotype
        {
            get
            {
                return infotypefield;
            }
            set
            {
                infotypefield = value;
            }
        }
        /// <summary>
        /// This is null until set, which Render treats like any unrecognised value.
        /// </summary>
        private string infotypefield;

        /// <summary>
        /// 自定义样式
        /// </summary>
        [Description("自定义控件样式"), Category("Appearance"), DefaultValue(""), Localizable(true), Bindable(true)]
        public string Cusstyle
        {
            get
            {
                return cusstylefield;
            }
            set
            {
                cusstylefield = value;
            }
        }
        private string cusstylefield;
        #endregion

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="output"></param>
        protected override void Render(HtmlTextWriter output)
        {

            // When Cusstyle is null or empty, the table gets no style attribute; otherwise the
            // value is attribute-encoded into one.
            StringBuilder MyStr = new StringBuilder();

            // Because matching is on exact strings, "1" selects successmsgstyle and "2" selects
            // failmsgstyle, while "0", null or anything else keeps promptmsgstyle.
            string MyClass = "promptmsgstyle";
            switch (infotypefield)
            {
                case "0":
                    MyClass = "promptmsgstyle";
                    break;
                case "1":
                    MyClass = "successmsgstyle";
                    break;
                case "2":
                    MyClass = "failmsgstyle";
                    break;
                default:
                    break;
            }

            #region 拼接提示信息

            //使用自定义样式
            if (string.IsNullOrEmpty(cusstylefield))
                MyStr.Append("<table cellpadding=\"0\" cellspacing=\"0\" class=\"" + MyClass + "\">");
            else
                MyStr.Append("<table cellpadding=\"0\" cellspacing=\"0\" class=\"" + MyClass + "\" style=\"" + HttpUtility.HtmlAttributeEncode(cusstylefield) + "\">");


            // The thepic cell is always empty; only the thetext cell carries content.
            MyStr.Append("<tr>");
            MyStr.Append("<td class=\"thepic\">");
            MyStr.Append("</td>");
            MyStr.Append("<td class=\"thetext\">");
            // The message is HTML-encoded, so a message containing <b> shows the literal tag
            // instead of bold text.
            MyStr.Append(HttpUtility.HtmlEncode(msgfield));
            MyStr.Append("</td>");
            MyStr.Append("</tr>");
            MyStr.Append("</table>");
            #endregion
            output.Write(MyStr.ToString());
        }
    }
}
