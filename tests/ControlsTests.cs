/*
 * Checks the web controls in two ways. ControlsTests renders controls straight to strings and
 * compares the markup. SiteFixture builds a site folder with a fresh SQLite database and starts an
 * ASP.NET host, where Site runs the controls and serves pages. All SiteTests share that one
 * fixture, so rows one test inserts stay for the others.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using Xunit;

namespace Controls.Tests
{
    public class ControlsTests
    {
        private static string Render(Control control)
        {
            StringWriter writer = new StringWriter();
            control.RenderControl(new HtmlTextWriter(writer));
            return writer.ToString();
        }

        /// <summary>
        /// The class follows Infotype: 1 is success and 2 is fail. Any other value, such as 0 or 9,
        /// gets the prompt style.
        /// </summary>
        [Theory]
        [InlineData("0", "promptmsgstyle")]
        [InlineData("1", "successmsgstyle")]
        [InlineData("2", "failmsgstyle")]
        [InlineData("9", "promptmsgstyle")]
        public void MessageshowRendersOneTableWithTheClassOfItsType(string infotype, string cls)
        {
            // Msg is HTML-encoded, so <b>& comes out as &lt;b&gt;&amp;.
            Assert.Equal("<table cellpadding=\"0\" cellspacing=\"0\" class=\"" + cls + "\"><tr><td class=\"thepic\"></td><td class=\"thetext\">&lt;b&gt;&amp;</td></tr></table>",
                Render(new Messageshow { Infotype = infotype, Msg = "<b>&" }));
        }

        [Fact]
        public void MessageshowPutsCusstyleIntoStyle()
        {
            Assert.Contains("class=\"promptmsgstyle\" style=\"color:&quot;red&quot;\">", Render(new Messageshow { Cusstyle = "color:\"red\"" }));
        }

        [Fact]
        public void AddFavoriteAndSetHomePageRenderEncodedLinks()
        {
            Assert.Equal("<a onClick=\"window.external.AddFavorite(location.href,document.title)\" style=\"color:&quot;red&quot;\">&lt;收藏&gt;</a>",
                Render(new AddFavorite { Text = "<收藏>", Styles = "color:\"red\"" }));
            Assert.Equal("<a  href=\"#\" onClick=\"this.style.behavior='url(#default#homepage)';this.setHomePage('http://a/?q=\\u0027\\&quot;');\" style=\"cursor:hand;\">&lt;首页&gt;</a>",
                Render(new SetHomePage { Text = "<首页>", Urls = "http://a/?q='\"" }));
        }

        [Fact]
        public void GetUnitTypeNameGivesTheUnitOrNothing()
        {
            Assert.Equal("px", ControlCommon.GetUnitTypeName(UnitType.Pixel));
            Assert.Equal("%", ControlCommon.GetUnitTypeName(UnitType.Percentage));
            // An undefined UnitType value yields an empty string.
            Assert.Equal("", ControlCommon.GetUnitTypeName((UnitType)10));
        }

        [Fact]
        public void CopyStyleOverwritesAndAdds()
        {
            CssStyleCollection desc = new Label().Style, src = new Label().Style;
            desc["color"] = "red";
            src["color"] = "blue";
            src["width"] = "1px";
            ControlCommon.CopyStyle(desc, src);
            // color is replaced in place, keeping its position, and width, which is new to desc,
            // is appended after it.
            Assert.Equal("color:blue;width:1px;", desc.Value);
        }
    }

    /// <summary>
    /// 在 ASP.NET 应用程序域中运行, 如同站点中的控件
    /// </summary>
    public class Site : MarshalByRefObject
    {
        private categoresdrop drop;

        /// <summary>
        /// Keeps the dropdown in drop, so Reload works only after Load.
        /// </summary>
        public string[] Load()
        {
            drop = new categoresdrop { Page = new Page() };
            drop.Loaddata();
            return Items().ToArray();
        }

        public string[] Reload(int selected)
        {
            drop.SelectedIndex = selected;
            drop.ReLoaddata();
            return Items().Concat(new[] { "selected " + drop.SelectedIndex }).ToArray();
        }

        private System.Collections.Generic.IEnumerable<string> Items()
        {
            return drop.Items.Cast<ListItem>().Select(i => i.Value + "|" + i.Text);
        }

        public string Get(string page, string query)
        {
            StringWriter writer = new StringWriter();
            // Runs one request through this domain's ASP.NET runtime, and the response text is
            // written to writer.
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
            return writer.ToString();
        }
    }

    public class SiteFixture
    {
        public readonly Site Site;
        private readonly string db;

        public SiteFixture()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            Directory.CreateDirectory(Path.Combine(dir, "App_Data"));
            foreach (string dll in new[] { "Controls.dll", "Controls.Tests.dll" })
            {
                // The host domain loads Site from bin, so both assemblies are copied there,
                // overwriting earlier copies.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), Path.Combine(dir, "bin", dll), true);
            }
            db = Path.Combine(dir, "App_Data", "selravel.db");
            // Each fixture starts from an empty database rebuilt from selravel.sql. The seed rows
            // are (CategoryId, Name, Depart, Sort).
            File.Delete(db);
            Execute(File.ReadAllText(Path.Combine(dir, "selravel.sql")));
            Execute("INSERT INTO Categores VALUES (1, ' 家电 ', 1, 2), (2, '电视', 2, 3), (3, '图书', 1, 1), (4, '小说', 3, 4)");
            // The returned object lives in the new ASP.NET domain and calls to it cross domains.
            // That is why Site derives from MarshalByRefObject and returns only strings.
            Site = (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", dir);
        }

        public void Execute(string sql)
        {
            using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + db;
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }
    }

    public class SiteTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture fixture;

        public SiteTests(SiteFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void CategoresdropListsTheCategoriesBySortAndReloadsThem()
        {
            // Items are ordered by Sort and names are trimmed. Each level below Depart 1 adds one
            // full-width space, so 电视 at Depart 2 gets one and 小说 at Depart 3 gets two.
            string[] items = { "0|　　　　", "3|图书", "1|家电", "2|　电视", "4|　　小说" };
            Assert.Equal(items, fixture.Site.Load());
            fixture.Execute("INSERT INTO Categores VALUES (5, '冰箱', 2, 0)");
            // Before the reload, index 2 is 家电. 冰箱 has Sort 0, so it goes first and pushes 家电 to
            // index 3, and the selection follows it.
            Assert.Equal(new[] { "0|　　　　", "5|　冰箱" }.Concat(items.Skip(1)).Concat(new[] { "selected 3" }), fixture.Site.Reload(2));
        }

        [Fact]
        public void HelpCtrlShowsItsHelpAndThePageServesItsScript()
        {
            string page = fixture.Site.Get("Default.aspx", null);
            // In the Title, the help text's < is encoded but > is not, and single quotes become
            // &#39;.
            Assert.Contains("<img src=\"images/help.gif\" Title=\"header=[商品分类] hideselects=[on]body=[&lt;font color=&#39;red&#39;>选择商品所属的分类&lt;/font>] \" />", page);
            Match url = Regex.Match(page, "<script src=\"/WebResource.axd\\?([^\"]+)\"");
            Assert.True(url.Success, page);
            // The query is HTML-decoded because the page writes it inside an attribute.
            Assert.Contains("document.addEventListener(\"mouseover\"", fixture.Site.Get("WebResource.axd", HttpUtility.HtmlDecode(url.Groups[1].Value)));
        }
    }
}
