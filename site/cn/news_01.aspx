<%@ Page Language="C#" AutoEventWireup="true" Inherits="cn_news_01" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%=newsname %> - <%=classname %></title>
</head>
<body>
<p><%=classname %></p>
<h1><%=newsname %></h1>
<p>作者：<%=author %> 发布时间：<%=updatetime %></p>
<div><%=newscontent %></div>
</body>
</html>
