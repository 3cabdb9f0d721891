<%@ Page Language="C#" AutoEventWireup="true" Inherits="cn_products_details" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%=proname %></title>
</head>
<body>
<form id="form1" runat="server">
<input type="hidden" name="pid" value="<%=Server.HtmlEncode(Request.QueryString["pid"]) %>" />
<input type="hidden" name="optype" value="<%=opt %>" />
<h1><%=proname %></h1>
<div id="big_image"><img src="<%=proimg %>" width="<%=h3 %>" height="<%=h4 %>" border="0" /></div>
<table><tr><%=pic %></tr></table>
<p>关键词：<%=prokey %></p>
<p><%=promark %></p>
<p>点击：<%=clicks %> 积分：<%=pproscore %></p>
<p><%=para_img1 %><%=para_img2 %><%=para_img3 %><%=para_img4 %><%=para_img5 %><%=para_img6 %><%=para_img7 %><%=para_img8 %><%=para_img9 %><%=para_img10 %><%=para_img11 %><%=para_img12 %></p>
<p>价格：<select name="price"><%=price %></select>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="放入购物车" OnClick="ImageButton1_Click" /></p>
<div><%=procontenten %></div>
</form>
<script type="text/javascript">
var registered = {};
function registerImage(id, src, html, content) { registered[id] = html + '<br />' + content; }
function displayImage(id) { if (registered[id]) document.getElementById('big_image').innerHTML = registered[id]; }
registerImage('original_image', '<%=images %>', '<img src=<%=images %> width=<%=h3 %> height=<%=h4 %> border=0 />', '');
<%=imgs %>
</script>
</body>
</html>
