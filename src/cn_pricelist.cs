/*
 * Picks the first visible product class under either of two parent classes, ordered by parent and
 * then class order. Its id is exposed in typea for the page, and typea stays "0" when no class
 * matches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_pricelist : System.Web.UI.Page
{
    public string typea = "0";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string sql = "select classid,classname from DB_Productclass where (parentid=267 or parentid=268) and visible=true order by parentid,classorder asc";
            DataTable dt = access.GreatDs(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                typea = dt.Rows[0]["classid"].ToString();
            }
        }
    }
}
