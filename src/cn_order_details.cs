/*
 * Shows one order with its buyer and delivery details, payment and shipping methods, discounts,
 * line items and grand total. Page_Load calls Bind only on first load and only when oid is given.
 * Bind reads the member name from the session if signed in, then loads the order only if one of
 * its cart rows belongs to the visitor's tempno cookie or member id; otherwise it redirects to
 * index.aspx. Each lookup fills public strings for the template, and the price fields feed the
 * total at the end of Bind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class cn_order_details : System.Web.UI.Page
{
    public string ocode = "";
    public string otime = "";
    public string oship = "";
    public string opay = "";
    public string oscore = "";
    public string ocard = "";
    public string ocontent = "";
    public string carmsg = "";
    /// <summary>
    /// Price fields are decimal text with "0" defaults, so the final Convert.ToDecimal sum still
    /// works when a lookup finds no row.
    /// </summary>
    public string sumprice = "0";
    public string totalprice = "0";
    /// <summary>
    /// totalprice is set at the end of Bind as line sum plus payment fee plus shipping fee minus
    /// card amount minus points amount, e.g. 100 + 5 + 10 - 20 - 3 gives 92.
    /// </summary>
    public string payprice = "0";
    public string shiprice = "0";

    public string cname = "";
    public string tel = "";
    public string phone = "";
    public string email = "";
    public string content = "";

    public string cname1 = "";
    public string tel1 = "";
    public string phone1 = "";
    public string email1 = "";
    public string post1 = "";
    public string address1 = "";
    public string ocontent1 = "";
    public string cardprice = "0";
    public string scoreprice = "0";
    public string orderscore = "0";

    public string membername = "";
    public string lname = "";
    public string ostate = "";

    public string scoremsg = "未使用积分";
    public string cardmsg = "";
	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
            if (Request.QueryString["oid"] != null)
            {
                Bind();
            }
        }	
	}
    private static string ToId(string value)
    {
        int id;
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }
    private void Bind()
    {
        if (Session["memberid"] != null)
        {
            // Precondition: username is in the session whenever memberid is, since ToString is
            // called on it without a check.
            lname = Session["username"].ToString();
            string sqlw = "select membername from DB_Member where memberid=" + Session["memberid"] + "";
            DataTable dtw = access.GreatDs(sqlw).Tables[0];
            if (dtw.Rows.Count > 0)
            {
                membername = dtw.Rows[0][0].ToString();
            }
        }

        // The subquery keeps only orders that have a cart row whose temp equals the tempno cookie
        // or whose memberid equals the session member id. An oid from another visitor therefore
        // yields no row and leads to the redirect below.
        string sql = "select orderid,ordercode,pay,ship,cname,states,tel,phone,post,address,email,content,cname1,cardprice,scoreprice,cardid,orderscore,tel1,phone1,post1,address1,content1,email1,ordertime from DB_Order where orderid=" + ToId(Request.QueryString["oid"]) + " and orderid in (select orderid from DB_Car where temp=? or memberid=?)";
        DataTable dt = access.GreatDs(sql, re.ReadCookie("tempno"), Session["memberid"]).Tables[0];
        if (dt.Rows.Count > 0)
        {
            ocode = dt.Rows[0]["ordercode"].ToString();
            otime = dt.Rows[0]["ordertime"].ToString();
            cname = dt.Rows[0]["cname"].ToString();
            tel = dt.Rows[0]["tel"].ToString();
            phone = dt.Rows[0]["phone"].ToString();
            email = dt.Rows[0]["email"].ToString();

            cname1 = dt.Rows[0]["cname1"].ToString();
            address1 = dt.Rows[0]["address1"].ToString();
            tel1 = dt.Rows[0]["tel1"].ToString();
            phone1 = dt.Rows[0]["phone1"].ToString();
            post1 = dt.Rows[0]["post1"].ToString();
            email1 = dt.Rows[0]["email1"].ToString();
            ocontent = dt.Rows[0]["content"].ToString();
            ocontent1 = dt.Rows[0]["content1"].ToString();
            orderscore = dt.Rows[0]["orderscore"].ToString();
            
            // For guests, the order's contact name is shown as both the member name and the login
            // name.
            if (Session["memberid"] == null)
            {
                membername = dt.Rows[0]["cname"].ToString();
                lname = dt.Rows[0]["cname"].ToString();
            }
            // A scoreprice other than the text "0" means points paid part of the order; the same
            // value is subtracted from the total.
            if (dt.Rows[0]["scoreprice"].ToString() != "0")
            {
                scoremsg = "积分支付："+dt.Rows[0]["scoreprice"].ToString();
                scoreprice = dt.Rows[0]["scoreprice"].ToString();
            }
            // The card discount applies only when both a card id and an amount are set and the
            // card row exists; otherwise cardprice stays "0" and nothing is subtracted.
            if (dt.Rows[0]["cardid"].ToString() != "0" && dt.Rows[0]["cardprice"].ToString() != "0")
            {
                string sqlc = "select cardcode from DB_Card where cardid=" + dt.Rows[0]["cardid"].ToString() + "";
                DataTable dtc = access.GreatDs(sqlc).Tables[0];
                if (dtc.Rows.Count > 0)
                {
                    cardmsg = "优惠卡卡号："+dtc.Rows[0]["cardcode"].ToString()+" 支付金额："+dt.Rows[0]["cardprice"].ToString();
                   cardprice =  dt.Rows[0]["cardprice"].ToString();
                }
            }
           
            // States "1", "2" and "3" each have their own status text; any other value, an empty
            // one included, falls to the final not-accepted text.
            if (dt.Rows[0]["states"].ToString() == "1")
            {
                ostate = "订单已付款未发货";
            }
            else if (dt.Rows[0]["states"].ToString() == "2")
            {
                ostate = "订单已发货订单完成";
            }
            else if (dt.Rows[0]["states"].ToString() == "3")
            {
                ostate = "订单已退为无效订单";
            }
            else
            {
                ostate = "订单未受理";
            }
            string sqlp = "select payname,pay,paycontent from DB_Pay where payid=" + dt.Rows[0]["pay"].ToString() + "";
            DataTable dtp = access.GreatDs(sqlp).Tables[0];
            if (dtp.Rows.Count > 0)
            {
                // Column 0 is the payment name and column 2 its description, joined by a line
                // break; column 1 is the payment fee added to the total.
                opay = dtp.Rows[0][0].ToString()+"<br/>"+dtp.Rows[0][2].ToString();
                payprice = dtp.Rows[0][1].ToString();
            }
            string sqls = "select shippingname,shippingcontent,shippingpay from DB_Shipping where shippingid=" + dt.Rows[0]["ship"].ToString() + "";
            DataTable dts = access.GreatDs(sqls).Tables[0];
            if (dts.Rows.Count > 0)
            {
                oship = dts.Rows[0][0].ToString();
                // Column 0 is the shipping name and column 2 the shipping fee added to the total.
                shiprice = dts.Rows[0][2].ToString();
            }
            //订单详细
            string sqlcr = "select DB_Car.carid,DB_Car.pronum,DB_Car.price,DB_Car.sumprice,DB_Car.contents,DB_Shoppro.typeid,DB_Shoppro.proname,DB_Shoppro.proprice1,DB_Shoppro.propic2,DB_Shoppro.proid " + "  from DB_Car inner join DB_Shoppro on DB_Car.productid=DB_Shoppro.proid where DB_Car.flag=true and DB_Car.orderid=" + dt.Rows[0]["orderid"].ToString() + "";
            DataTable dtcr = access.GreatDs(sqlcr).Tables[0];
            if (dtcr.Rows.Count > 0)
            {
                foreach (DataRow drcr in dtcr.Rows)
                {
                    // Running sum of line totals kept as decimal text, e.g. lines of 20 and 35.5
                    // give "55.5".
                    sumprice = Convert.ToString(Convert.ToDecimal(sumprice) + Convert.ToDecimal(drcr["sumprice"]));
                    carmsg += "<tr bgcolor='#ffffff'>";
                    carmsg = carmsg + "<td width='50%' align='left' bgcolor='#ffffff'>";
                    carmsg = carmsg + "<a href='products_details.aspx?tid=" + drcr["typeid"].ToString() + "&pid=" + drcr["proid"].ToString() + "' target=_blank><img src='../uploadfile/product/" + drcr["propic2"].ToString() + "' align='middle' border='0' /></a> ";
                    carmsg = carmsg + "<font style='FONT-WEIGHT: bold' color='#339900'>" + drcr["proname"].ToString() + "</font>&nbsp;" + drcr["contents"].ToString() + "</td>";
                    carmsg = carmsg + "<td width='20%' align='middle'>" + drcr["price"].ToString() + " 元</td>";
                    carmsg = carmsg + "<td width='10%' align='middle'>" + drcr["pronum"].ToString() + "</td>";
                    carmsg = carmsg + "<td width='20%' align='middle'>" + drcr["sumprice"].ToString() + "元</td>";
                    carmsg += "</tr>";
                }
               
            }
            //总计
            totalprice = Convert.ToString(Convert.ToDecimal(sumprice) + Convert.ToDecimal(payprice) + Convert.ToDecimal(shiprice) - Convert.ToDecimal(cardprice) - Convert.ToDecimal(scoreprice));
        }
        else
        {
            // Reached when no order matches both the id and the ownership check, so the visitor
            // goes to index.aspx instead of seeing an empty order.
            Response.Redirect("index.aspx");
            Response.End();
        }
    }
}
