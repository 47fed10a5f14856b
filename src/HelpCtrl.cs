/*
 * Renders a help icon image whose title attribute carries a header and body markup string, and
 * registers the embedded Control_HelpCtrl.js script during pre-render. Properties live in view
 * state, so values set in code persist across postbacks. An unset ImageURL or FontColor reads back
 * as an empty string, and an unset Header or Text reads back as a single space.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

[assembly: WebResource("Controls.Control_HelpCtrl.js", "text/javascript")]
namespace Controls
{
    /// <summary> 
    /// 在界面上增加帮助控件
    /// 并且引用嵌入的Javascript资源 "Controls.Control_HelpCtrl.js"
    /// </summary>
    [ToolboxData("<{0}:HelpCtrl runat=\"server\" ImageURL=\"images/help.gif\" Header=\"No Head Name;\" FontColor=\"red\" Text=\"\"></{0}:HelpCtrl>")]
    public class HelpCtrl : System.Web.UI.WebControls.WebControl
    {
        /// <summary>
        /// 帮助提示内部图形的路径
        /// </summary>
        [Category("Appearance"), DefaultValue("images/help.gif"), Localizable(true), Bindable(true), Description("控件内等级显示用的图片路径.")]
        public string ImageURL
        {
            get
            {
                String s = "";
                // The DefaultValue attribute only informs the designer; if nothing was stored,
                // this returns an empty string, not images/help.gif.
                if (this.ViewState["ImageURL"] != null)
                {
                    s = (String)this.ViewState["ImageURL"];
                }
                return s;
            }
            set
            {
                this.ViewState["ImageURL"] = value;
            }
        }
        /// <summary>
        /// 内部提示文字的颜色
        /// </summary>
        [Category("Appearance"), DefaultValue("red"), Localizable(true), Bindable(true), Description("控件内等级显示用的FontColor.")]
        public string FontColor
        {
            get
            {
                String s = "";
                // If unset, this returns an empty string rather than red, which leaves the font
                // tag's color attribute empty.
                if (this.ViewState["FontColor"] != null)
                {
                    s = (String)this.ViewState["FontColor"];
                }
                return s;
            }
            set
            {
                this.ViewState["FontColor"] = value;
            }
        }

        /// <summary>
        /// 提示文字显示的标题
        /// </summary>
        [Category("Appearance"), DefaultValue(""), Localizable(true), Bindable(true), Description("控件内等级显示用的Header.")]
        public string Header
        {
            get
            {
                String s = "";
                // It is stored under the key "_Header", and when unset it returns a single space,
                // so the header=[...] segment is never empty.
                if (this.ViewState["_Header"] != null)
                {
                    s = (String)this.ViewState["_Header"];
                }
                else
                {
                    s = " ";
                }
                return s;
            }
            set
            {
                this.ViewState["_Header"] = value;
            }
        }

        /// <summary>
        /// 是否隐藏与提示重合的下拉框.
        /// </summary>
        [Category("Appearance"), DefaultValue(true), Localizable(true), Bindable(true), Description("控件内等级显示用的HideSelects.")]
        public bool HideSelects
        {
            get
            {
                return true;
            }
            set
            {
                this.ViewState["_hideselects"] = value;
            }
        }
        /// <summary>
        /// 内部显示的文字
        /// </summary>
        [Category("Appearance"), DefaultValue(""), Localizable(true), Bindable(true), Description("控件内等级显示用的Text.")]
        public string Text
        {
            get
            {
                String s = "";
                if (this.ViewState["Text"] != null)
                {
                    s = (String)this.ViewState["Text"];
                }
                else
                {
                    s = " ";
                }
                return s;
            }
            set
            {
                this.ViewState["Text"] = value;
            }
        }


        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registration happens in pre-render because script includes must be registered before
            // the page renders; the name passed maps to the resource declared by the assembly
            // attribute above.
            ControlCommon.ResgiterJavascript(this.Page, this.GetType(), "Control_HelpCtrl");
        }

        /// <summary>
        /// 重载控件显示函数
        /// 如果不是被放置在设计器下 直接显示img标签以及相关属性.
        /// </summary>
        /// <param name="output"></param>
        protected override void RenderContents(HtmlTextWriter output)
        {
            String _ImageURL = this.ImageURL;
            try
            {
                // In the designer only the bare image is drawn, without the title text.
                if (!this.DesignMode)
                {
                    if (this.Visible)
                    {
                        System.Web.UI.HtmlControls.HtmlImage img = new System.Web.UI.HtmlControls.HtmlImage();
                        img.Src = _ImageURL;
                        // The hideselects flag is written as on whatever HideSelects holds. For
                        // example, Header "Tip", FontColor "red" and Text "Save first" give
                        // header=[Tip] hideselects=[on]body=[<font color='red'>Save first</font>].
                        img.Attributes.Add("Title", "header=[" + this.Header + "] hideselects=[on]body=[<font color='" + this.FontColor + "'>" + this.Text + "</font>] ");
                        img.RenderControl(output);
                    }
                }
                else
                {
                    HtmlImage img1 = new System.Web.UI.HtmlControls.HtmlImage();
                    img1.Src = _ImageURL;
                    img1.RenderControl(output);
                }
            }
            catch (Exception e)
            {
                // Any exception during rendering is written into the page as its full text instead
                // of being rethrown.
                output.Write(e.ToString());
            }
        }

    }
}
