<%@ Page Language="C#" AutoEventWireup="true" Inherits="cn_pricelist" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>报价单</title>
</head>
<body>
<p><%=typea %></p>
</body>
</html>
