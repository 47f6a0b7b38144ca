<html>
<!-- Stand-in for the tax site's page after login, where the declaring party is chosen and the
     query result is saved to the client. -->
<head><meta charset="utf-8"><title>选择申报户</title></head>
<body>
<p>选择申报户</p>
<p><a href="queryExecute.action?actionFlag=SaveXml">保存查询结果</a></p>
</body>
</html>
