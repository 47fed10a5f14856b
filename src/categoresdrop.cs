/*
 * Fills a drop-down list with categories from the LINQ data context, ordered by Sort, and indents
 * each name by its depth. Both loaders put an entry of four full-width spaces with value "0"
 * first. Loaddata adds items only when the page is not posting back, while ReLoaddata clears the
 * list, rebuilds it and restores the previous selection.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Selravel;
using System.ComponentModel;
using System.Text;

namespace Controls
{
    [DefaultProperty("Text"),
        ToolboxData("<{0}:categoresdrop runat=server></{0}:categoresdrop>")]
    public class categoresdrop : DropDownList
    {
        public void Loaddata()
        {

            // This needs Page to be set, so call it only after the control is on a page; on a
            // postback it adds nothing.
            if (!Page.IsPostBack)
            {
                selravelDataContext MyContext = new selravelDataContext();
                ListItem MyItem = new ListItem("　　　　", "0");
                this.Items.Add(MyItem);
                var MyQuery = from c in MyContext.Categores
                              orderby c.Sort
                              select new
                              {

                                  CategoryId = c.CategoryId,
                                  Name = c.Name,
                                  Depart = c.Depart

                              };
                foreach (var item in MyQuery)
                {
                    ListItem NewItem = new ListItem();
                    StringBuilder MyStr = new StringBuilder();
                    // Depth 1 gets no indent and each further level adds one full-width space, so
                    // Depart 3 prefixes two spaces; a Depart of 0 or less also gets none.
                    for (int i = 1; i <= item.Depart - 1; i++)
                    {
                        MyStr.Append("　");
                    }
                    NewItem.Text = MyStr.ToString() + item.Name.Trim();
                    NewItem.Value = item.CategoryId.ToString();
                    this.Items.Add(NewItem);
                }
            }

        }
        /// <summary>
        /// 重新加载菜单
        /// </summary>
        public void ReLoaddata()
        {
            // The selected value is captured before Clear, because clearing the items loses the
            // selection.
            string MySelectedValue = this.SelectedValue;
            this.Items.Clear();
                selravelDataContext MyContext = new selravelDataContext();
                ListItem MyItem = new ListItem("　　　　", "0");
                this.Items.Add(MyItem);
                var MyQuery = from c in MyContext.Categores
                              orderby c.Sort
                              select new
                              {

                                  CategoryId = c.CategoryId,
                                  Name = c.Name,
                                  Depart = c.Depart

                              };
                foreach (var item in MyQuery)
                {
                    ListItem NewItem = new ListItem();
                    StringBuilder MyStr = new StringBuilder();
                    for (int i = 1; i <= item.Depart - 1; i++)
                    {
                        MyStr.Append("　");
                    }
                    NewItem.Text = MyStr.ToString() + item.Name.Trim();
                    NewItem.Value = item.CategoryId.ToString();
                    this.Items.Add(NewItem);
                }
                // If the old value is gone, FindByValue returns null, IndexOf gives -1, and
                // setting SelectedIndex to -1 clears the selection.
                this.SelectedIndex = this.Items.IndexOf(this.Items.FindByValue(MySelectedValue));
        }
    }
}
