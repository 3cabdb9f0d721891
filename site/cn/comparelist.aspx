<%@ Page Language="C#" AutoEventWireup="true" Inherits="cn_comparelist" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>同品牌产品对比</title>
</head>
<body>
<table width="100%">
<%=proinfo %>
</table>
</body>
</html>
