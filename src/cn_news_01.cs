/*
 * Loads one news item and the name of its class into public strings that the page template
 * renders. This happens only on the first request and only when both tid and nid are in the query
 * string; otherwise every field keeps its default, classname included.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class cn_news_01 : System.Web.UI.Page
{
    public string newsname = "";
    public string newscontent = "";
	/// <summary>
	/// 发布时间
	/// </summary>
    public string updatetime = "";
	/// <summary>
	/// 作者
	/// </summary>
    public string author = "";
    public string classname = "新闻中心";
	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
            if (Request.QueryString["tid"] != null && Request.QueryString["nid"] != null)
            {
                Bind();
            }
        }	
	}
    /// <summary>
    /// Turns a query value into digits for the SQL text: any value int.TryParse rejects, null
    /// included, becomes "0".
    /// </summary>
    private static string ToId(string value)
    {
        int id;
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }
    private void Bind()
    {
        string sqlt = "select classname from DB_Newsclass where classid=" + ToId(Request.QueryString["tid"]) + "";
        DataTable dtt = access.GreatDs(sqlt).Tables[0];
        if (dtt.Rows.Count > 0)
        {
            // The default class name stays when tid matches no class.
            classname = dtt.Rows[0][0].ToString();
        }

        string sql = "select newsname,newscontent,author,updatetime from DB_News where newsid=" + ToId(Request.QueryString["nid"]) + "";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            newsname = dt.Rows[0]["newsname"].ToString();
            newscontent = dt.Rows[0]["newscontent"].ToString();
            updatetime = dt.Rows[0]["updatetime"].ToString();
            author = dt.Rows[0]["author"].ToString();
        }
    }
}
