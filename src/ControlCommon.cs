/*
 * Static helpers used by the controls: they map a UnitType to its CSS suffix, register an embedded
 * script once per page, and merge one inline style collection into another, keeping no state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing.Design;
using System.Web.SessionState;

namespace Controls
{
    public static class ControlCommon
    {
        public static String GetUnitTypeName(UnitType ut)
        {
            String ret = "";
            // The array is indexed by the enum's integer value, so its order must match UnitType;
            // for example, UnitType.Percentage converts to 7 and yields "%", and any value outside
            // 0 to 9 throws and falls back to an empty string.
            String[] _Unit = {
                                    "",
                                    "px",
                                    "pt",
                                    "pc",
                                    "in",
                                    "mm",
                                    "cm",
                                    "%",
                                    "em",
                                    "ex"
                                };
            try
            {
                ret = _Unit[Convert.ToInt32(ut)];
            }
            catch
            {
                ret = "";
            }
            return ret;
        }
        public static void ResgiterJavascript(Page pg, Type tp, String Filename)
        {
            try
            {
                // HelpCtrl passes "Control_HelpCtrl", giving key Control_Control_HelpCtrl and
                // resource Controls.Control_HelpCtrl.js, so repeated calls on one page register a
                // single include.
                if (!pg.ClientScript.IsClientScriptIncludeRegistered("Control_" + Filename))
                {
                    pg.ClientScript.RegisterClientScriptInclude("Control_" + Filename,
                        pg.ClientScript.GetWebResourceUrl(tp, "Controls." + Filename + ".js"));

                }
            }
            catch
            {
            }
        }

        public static void CopyStyle(CssStyleCollection Dest, CssStyleCollection Src)
        {
            // Keys already in Dest are overwritten and the others are added, so Src wins on every
            // shared key.
            foreach (String key in Src.Keys)
            {
                if (Dest[key] != null)
                {
                    Dest[key] = Src[key];
                }
                else
                {
                    Dest.Add(key, Src[key]);
                }
            }
        }
    }

   
}
