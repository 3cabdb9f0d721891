/*
 * Renders a product detail page and handles its add-to-cart button. On first load Page_Load reads
 * thumbnail size settings. When pid is given, Bind fills public strings with the product's text, a
 * price drop-down, feature icons, thumbnail cells and script calls, and the product's click count
 * rises by one. ImageButton1_Click runs on postback: it makes sure the visitor has a tempno cookie
 * and works out price and points for the chosen product or option. It then raises the quantity of
 * a matching open cart row or inserts a new one, and sends the browser to account.aspx.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class cn_products_details : System.Web.UI.Page
{
    /// <summary>
    /// 产品名称
    /// </summary>
    public string proname = "";
    /// <summary>
    /// 小PIC
    /// </summary>
    public string proimg = "";
    /// <summary>
    /// 所属品牌
    /// </summary>
    public string propinpai = "";
    /// <summary>
    /// 产品关键词
    /// </summary>
    public string prokey = "";
    /// <summary>
    /// 产品摘要
    /// </summary>
    public string promark = "";
    /// <summary>
    /// 产品详细
    /// </summary>
    public string procontenten = "";
    public string clicks = "0";
    public string pic = "";
    public string imgs = "";
    public string images = "";

    /// <summary>
    /// Thumbnail width and height come from the shop settings and stay "0" when no settings row
    /// exists.
    /// </summary>
    public string h3 = "0";
    public string h4 = "0";
    public string para_01 = "";
    public string para_02 = "";
    public string para_03 = "";
    public string para_04 = "";
    public string para_05 = "";
    public string para_06 = "";
    public string para_07 = "";

    public string price = "";
    /// <summary>
    /// Set to "1" when the product has rows in DB_Spe, so the drop-down values are option ids
    /// rather than prices; ImageButton1_Click reads the posted price as an option id when optype is
    /// "1".
    /// </summary>
    public string opt = "0";
    public string pproscore = "0";

    public string para_img1 = "";
    public string para_img2 = "";
    public string para_img3 = "";
    public string para_img4 = "";
    public string para_img5 = "";
    public string para_img6 = "";
    public string para_img7 = "";
    public string para_img8 = "";
    public string para_img9 = "";
    public string para_img10 = "";
    public string para_img11 = "";
    public string para_img12 = "";

	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
            string sql = "Select top 1 shopwidth1,shopheight1 From DB_Shopconfig";
            DataTable dt = access.GreatDs(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                h3 = dt.Rows[0]["shopwidth1"].ToString();
                h4 = dt.Rows[0]["shopheight1"].ToString();
            }

            if (Request.QueryString["pid"] != null)
            {
                // Bind runs before the click update, so the clicks value it shows is the count
                // before this visit.
                Bind();
                //更新点击量
                access.DoSql("update DB_Shoppro set clicks=clicks+1 where proid=" + ToId(Request.QueryString["pid"]) + "");

            }
        } 
	}
    /// <summary>
    /// Any value int.TryParse rejects, null included, becomes "0", so the SQL text gets an integer
    /// in every case.
    /// </summary>
    private static string ToId(string value)
    {
        int id;
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }
    /// <summary>
    /// Converts a decimal to invariant-culture text for SQL, e.g. "1,234.50" parses under
    /// NumberStyles.Number and becomes "1234.50". Anything that does not parse, such as empty text,
    /// becomes "0".
    /// </summary>
    private static string ToNumber(string value)
    {
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "0";
    }
    private void Bind()
    {
        // Reads the product row by pid; every field below comes from its first row, and nothing is
        // filled when pid matches no product.
        string sql = "select proid,proname,procode,propinpai,procontent,prokey,promark,proprice1,promark,propic1,proscore1,propic2,clicks,procontenten,parameter_3,parameter_4,parameter_5,parameter_6,parameter_7,para_3,para_03,para_6,para_06,para_2,para_02,para_4,para_04,para_1,para_01,para_9,para_09,para_5,para_05 " +
                     "from DB_Shoppro where proid=" + ToId(Request.QueryString["pid"]) + ""; 
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count>0)
        {
            proname = dt.Rows[0]["proname"].ToString();
            promark = dt.Rows[0]["promark"].ToString();
            prokey = dt.Rows[0]["prokey"].ToString();
            procontenten = dt.Rows[0]["procontenten"].ToString();
            pproscore = dt.Rows[0]["proscore1"].ToString();

            string sqls = "select speid,spename,speprice from DB_Spe where proid=" + dt.Rows[0]["proid"].ToString() + "";
            DataTable dts = access.GreatDs(sqls).Tables[0];
            if (dts.Rows.Count > 0)
            {
                // With options, each entry's value is the option id and its text shows name and
                // price; without options, one entry carries the base price as both value and text.
                opt = "1";
                foreach (DataRow drs in dts.Rows)
                {
                    price += "<option value='" + drs["speid"] + "'>" + drs["spename"] + "："+ drs["speprice"] +" 元</option>";
                }
            }
            else
            {
                price += "<option value='" + dt.Rows[0]["proprice1"] + "'>" + dt.Rows[0]["proprice1"] + " 元</option>";
            }

            // images and proimg hold the same large-picture path relative to the page.
            images = "../../uploadfile/product/" + dt.Rows[0]["propic1"].ToString();
            proimg = "../../uploadfile/product/" + dt.Rows[0]["propic1"].ToString();
            clicks = dt.Rows[0]["clicks"].ToString();

            //产品属性
            string sqlpara = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_4"].ToString() + "";
            // Icons 1 to 3 take their alt text from DB_Shuxinvalue using the ids in parameter_4,
            // parameter_5 and parameter_6; when an id has no row that icon string stays empty.
            DataTable dtpara = access.GreatDs(sqlpara).Tables[0];
            if (dtpara.Rows.Count > 0)
            {
                para_img1 = "<img src='images/pro_view_1.gif' alt=" + dtpara.Rows[0][0].ToString() +"  />";
            }
            sqlpara = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_5"].ToString() + "";
            dtpara = access.GreatDs(sqlpara).Tables[0];
            if (dtpara.Rows.Count > 0)
            {
                para_img2 = "<img src='images/pro_view_2.gif' alt=" + dtpara.Rows[0][0].ToString() + "  />"; 
            }
            sqlpara = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_6"].ToString() + "";
            dtpara = access.GreatDs(sqlpara).Tables[0];
            if (dtpara.Rows.Count > 0)
            {
                para_img3 = "<img src='images/pro_view_3.gif' alt=" + dtpara.Rows[0][0].ToString() + "  />"; 
            }
            // Each boolean feature chooses between two forms: an icon whose alt is the text in its
            // paired column (para_3 with para_03, and so on) or a grayed icon with a fixed alt.
            if (Convert.ToBoolean(dt.Rows[0]["para_3"]))
            {
                para_img4 = "<img src='images/pro_view_4.gif' alt=" + dt.Rows[0]["para_03"].ToString() + "  />";
            }
            else
            {
                para_img4 = "<img src='images/pro_view_4.gif' alt='不支持MP3'  style='filter:Gray;' />";
            }
            sqlpara = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_3"].ToString() + "";
            dtpara = access.GreatDs(sqlpara).Tables[0];
            if (dtpara.Rows.Count > 0)
            {
                // A value equal to the no-camera text gets the grayed icon; any other value
                // becomes the alt text.
                if (dtpara.Rows[0]["shuxinname"].ToString() == "无摄像头")
                {
                    para_img5 = "<img src='images/pro_view_5.gif' alt='无摄像头'  style='filter:Gray;'  />";
                }
                else
                {
                    para_img5 = "<img src='images/pro_view_5.gif' alt=" + dtpara.Rows[0][0].ToString() + "  />";
                }
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_6"]))
            {
                para_img6="<img src='images/pro_view_6.gif' alt=" + dt.Rows[0]["para_06"].ToString() + "  />";
            }
            else
            {
                para_img6 = "<img src='images/pro_view_6.gif' alt='不支持FM收音机'  style='filter:Gray;' />";
            }
            sqlpara = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_7"].ToString() + "";
            dtpara = access.GreatDs(sqlpara).Tables[0];
            if (dtpara.Rows.Count > 0)
            {
                // Here the plain text for none selects the grayed operating-system icon.
                if (dtpara.Rows[0]["shuxinname"].ToString() == "无")
                {
                    para_img7 = "<img src='images/pro_view_7.gif' alt='无操作系统'  style='filter:Gray;'  />";
                }
                else
                {
                    para_img7 = "<img src='images/pro_view_7.gif' alt=" + dtpara.Rows[0][0].ToString() + "  />";
                }
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_2"]))
            {
                para_img8 = "<img src='images/pro_view_8.gif' alt=" + dt.Rows[0]["para_02"].ToString() + "  />";
            }
            else
            {
                para_img8 = "<img src='images/pro_view_8.gif' alt='不支持扩展卡'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_4"]))
            {
                para_img9 = "<img src='images/pro_view_9.gif' alt=" + dt.Rows[0]["para_04"].ToString() + "  />";
            }
            else
            {
                para_img9 = "<img src='images/pro_view_9.gif' alt='不支持WIFI'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_1"]))
            {
                para_img10 = "<img src='images/pro_view_10.gif' alt=" + dt.Rows[0]["para_01"].ToString() + "  />";
            }
            else
            {
                para_img10 = "<img src='images/pro_view_10.gif' alt='不支持蓝牙'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_9"]))
            {
                para_img11 ="<img src='images/pro_view_11.gif' alt=" + dt.Rows[0]["para_09"].ToString() + "  />";
            }
            else
            {
                para_img11 = "<img src='images/pro_view_11.gif' alt='不支持红外接口'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_5"]))
            {
                para_img12 = "<img src='images/pro_view_12.gif' alt=" + dt.Rows[0]["para_05"].ToString() + "  />";
            }
            else
            {
                para_img12 = "<img src='images/pro_view_12.gif' alt='不支持手写'  style='filter:Gray;' />";
            }

            // The main picture's thumbnail is the first cell and links to pic.aspx; extra pictures
            // follow as cells numbered from 1.
            pic += "<TD id=original_image onmouseover=displayImage('original_image') class=border_2  width=20%><TABLE cellSpacing=0 cellPadding=1 border=0><TR><TD><A  href='pic.aspx?pid=" + dt.Rows[0]["proid"].ToString() + "' target=_blank" + "><IMG height=35  src='../../uploadfile/product/" + dt.Rows[0]["propic2"].ToString() + "' width=35 border=0></A></TD></TR></TABLE></TD>";
           
            string sqlpic = "select * from DB_Shoppic where proid=" + ToId(Request.QueryString["pid"]) + " order by picid asc";
            DataTable dtpic = access.GreatDs(sqlpic).Tables[0];
            if (dtpic.Rows.Count > 0)
            {
                // i names each extra cell (cust_image_1, cust_image_2, ...) and must match the id
                // passed to registerImage in imgs.
                int i = 1;
                foreach (DataRow drpic in dtpic.Rows)
                {
                    pic += "<TD id=cust_image_" + i+ "  onmouseover=displayImage('cust_image_"+i+"') class=border_1 width=20%><TABLE cellSpacing=0 cellPadding=1 border=0><TR><TD><A  href=pic1.aspx?pid="+drpic["proid"]+"&picid="+drpic["picid"]+" target=_blank><IMG height=35 src=../../uploadfile/"+drpic["picurl"]+" width=35 border=0></A></TD></TR></TABLE></TD> ";

                    // Backslashes in stored picture paths become forward slashes for the browser,
                    // e.g. a\b.jpg becomes a/b.jpg.
                    imgs += "registerImage('cust_image_" + i + "', '../../uploadfile/" + drpic["picurl"].ToString().Replace("\\","/") + "', '<a href=pic1.aspx?pid=" + drpic["proid"] + "&picid=" + drpic["picid"] + " target=_blank><img src=../../uploadfile/" + drpic["picurl"].ToString().Replace("\\", "/") + " border=0 /></a>', '" + drpic["content"] + "');";
                    
                    i++;
                    // The row-break check comes after the increment. i reaches 5 after the fourth
                    // extra picture, so the first row holds the main thumbnail plus four pictures.
                    // Later breaks come at i = 10, 15 and so on, after every five more.
                    if (i % 5 == 0)
                    {
                        pic += "</tr><tr>";
                    }

                }
            }
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql,sqltemp;
        DataTable dt;
        // A visitor without a tempno cookie gets the next number from the DB_Temp counter, stored
        // in the cookie; the cart rows below are keyed by that number.
        if (re.ReadCookie("tempno")==null || re.ReadCookie("tempno")=="")
        {
            // The lock keeps the increment and the read together within this application domain,
            // so two requests there do not read the same counter value.
            lock (typeof(cn_products_details))
            {
                access.DoSql("update DB_Temp set tempid=tempid+1");
                sql = "select tempid from DB_Temp";
                dt = access.GreatDs(sql).Tables[0];
            }
            re.WriteCookie("tempno", dt.Rows[0][0].ToString(), 360);
        }

        string price = "0";
        string pname = "";
        string onum = "0";
        string score = "0";
        // Precondition: the form posts pid. Points come from the product row and stay "0" when no
        // product matches.
        string sqlpro = "select proprice1,proscore1 from DB_Shoppro where proid=" + ToId(Request.Form["pid"].ToString()) + "";
        DataTable dtpro = access.GreatDs(sqlpro).Tables[0];
        if (dtpro.Rows.Count > 0)
        {
            score = ToNumber(Convert.ToString(dtpro.Rows[0]["proscore1"], CultureInfo.InvariantCulture));
        }
        // With optype "1", the posted price field holds an option id, checked against this product
        // through proid=?. The option id becomes onum, and its price and name fill the cart row.
        // Otherwise the product's base price is used and onum stays "0".
        if (Request.Form["optype"].ToString() == "1")
        {    
            string sqls = "select * from DB_Spe where speid="+ToId(Request.Form["price"])+" and proid=?";
            DataTable dts = access.GreatDs(sqls, ToId(Request.Form["pid"])).Tables[0];
            if (dts.Rows.Count > 0)
            {
                onum = dts.Rows[0]["speid"].ToString();
                price = dts.Rows[0]["speprice"].ToString();
                pname = dts.Rows[0]["spename"].ToString();
            }
        }
        else if (dtpro.Rows.Count > 0)
        {
            price = ToNumber(Convert.ToString(dtpro.Rows[0]["proprice1"], CultureInfo.InvariantCulture));
        }
        // An open cart row (flag false) for this visitor, product and option is reused, so adding
        // the same item twice raises its quantity instead of adding a second row.
        sqltemp = "select top 1 carid,pronum,price,score from DB_Car where productid=" + ToId(Request.Form["pid"].ToString()) + " and temp=" + ToId(re.ReadCookie("tempno")) + " and flag=false and spe=?";
        dt = access.GreatDs(sqltemp, onum).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // Totals are recomputed from the stored quantity and unit values, e.g. pronum 2, price
            // 49.5 and score 3 give pronum 3, sumprice 148.5 and sumscore 9.
            sql = "update DB_Car set pronum=pronum+1,sumprice="+Convert.ToString((Convert.ToInt32(dt.Rows[0]["pronum"]) + 1) * Convert.ToDecimal(dt.Rows[0]["price"]), CultureInfo.InvariantCulture)+",sumscore="+Convert.ToString((Convert.ToInt32(dt.Rows[0]["pronum"]) + 1) * Convert.ToInt32(dt.Rows[0]["score"]))+" where carid="+dt.Rows[0]["carid"].ToString()+"";
        }
        else
        {
            // A new row starts at quantity 1 with member id 0 and both flags false, with the
            // option id in both types and spe. sumprice and sumscore equal the unit values. Quotes
            // in the option name are doubled for the SQL literal.
            sql = "insert into DB_Car (productid,memberid,pronum,state,flag,price,contents,types,temp,sumprice,spe,score,sumscore) "+
                  "values ("+ToId(Request.Form["pid"].ToString())+",0,1,false,false,"+price+",'"+pname.Replace("'", "''")+"',"+onum+","+ToId(re.ReadCookie("tempno"))+","+price+","+onum+","+score+","+score+")";
        }
        access.DoSql(sql);
        // Response.End after the script stops the rest of the page from rendering, so the browser
        // receives only the redirect script.
        Response.Write("<script language='javascript'>window.location.href='account.aspx';</script>");
        Response.End();
    }
}
