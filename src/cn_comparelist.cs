/*
 * Builds the HTML rows for a compare-list page from the product id in the v1 query value. Bind
 * looks up that product's brand, then lists the products of the same brand that pass the query's
 * filters. Each product becomes a radio-button row that opens comparelist02.aspx with both ids.
 * The markup collects in the public proinfo string for the page template, and v1 and pinpai carry
 * the ids from Page_Load into Bind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class cn_comparelist : System.Web.UI.Page
{
    public string v1 = "0";
    public string proinfo = "";
    public string pinpai = "0";
	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
            if (Request.QueryString["v1"] != null)
            {
                // A non-numeric v1 becomes "0", so Bind finds no product and pinpai keeps its
                // default.
                v1 = ToId(Request.QueryString["v1"]);
            }
            Bind();
        }
	}
    private static string ToId(string value)
    {
        int id;
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }
    private void Bind()
    {
        string sql = "select propinpai,typeid from DB_Shoppro where proid=" + v1 + "";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // Only the first row's brand is used; with no match pinpai stays "0" and the second
            // query lists products whose brand is 0.
            pinpai = dt.Rows[0][0].ToString();
        }
        sql = "select proid,proprice1,propic2,proname from DB_Shoppro where propinpai=" + pinpai + " and protype=0 and visible=true and proisshow=true and languages=1 order by proorder ";
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                //产品对比标识图
                proinfo += "<tr>";
                // Each radio opens comparelist02.aspx with v1 as the current product and v2 as
                // this row's product, e.g. v1=12 and row proid 30 give ?v1=12&v2=30.
                proinfo += "<td width='50' height='100' align='center'><input type='radio' name='GRP1' value='1703' onclick=window.location='comparelist02.aspx?v1=" + v1 + "&v2=" + dr["proid"].ToString() + "' /></td>";
                proinfo = proinfo + "<td width='120' height='100' align='center'><img src='../uploadfile/product/" + dr["propic2"].ToString() + "' border='0' /></td>";
                proinfo = proinfo + "<td width='150' align='center'>" + dr["proname"].ToString() + "</td>";
                proinfo = proinfo + "<td class='article_content'>" + dr["proprice1"].ToString() + "</td>";
                proinfo += "</tr>";
                proinfo += "<tr>";
                proinfo += "<td height='1' colspan='4' background='images/line_vbg1.gif'><img src='images/pro/line_vbg1.gif' width='3' height='3' /></td>";
                proinfo += "</tr>";
            }
        }
    }
}
