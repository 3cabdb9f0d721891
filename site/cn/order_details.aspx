<%@ Page Language="C#" AutoEventWireup="true" Inherits="cn_order_details" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>订单详情 <%=ocode %></title>
</head>
<body>
<h1>订单 <%=ocode %></h1>
<p>下单时间：<%=otime %> 状态：<%=ostate %></p>
<p>会员：<%=membername %>（<%=lname %>）</p>
<h2>购买人</h2>
<p>姓名：<%=cname %> 电话：<%=tel %> 手机：<%=phone %> 邮箱：<%=email %></p>
<p>留言：<%=ocontent %></p>
<h2>收货人</h2>
<p>姓名：<%=cname1 %> 电话：<%=tel1 %> 手机：<%=phone1 %> 邮箱：<%=email1 %> 邮编：<%=post1 %></p>
<p>地址：<%=address1 %></p>
<p>留言：<%=ocontent1 %></p>
<h2>支付与配送</h2>
<p>支付方式：<%=opay %></p>
<p>配送方式：<%=oship %></p>
<h2>商品</h2>
<table width="100%">
<tr><th>商品</th><th>单价</th><th>数量</th><th>小计</th></tr>
<%=carmsg %>
</table>
<p>商品金额：<%=sumprice %> 元 支付费用：<%=payprice %> 元 配送费用：<%=shiprice %> 元</p>
<p><%=cardmsg %></p>
<p><%=scoremsg %></p>
<p>订单积分：<%=orderscore %></p>
<p>订单总计：<%=totalprice %> 元</p>
</body>
</html>
