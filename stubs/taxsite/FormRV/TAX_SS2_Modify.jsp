<html>
<!-- Stand-in for the tax site's insurance-kind change upload page. -->
<head><meta charset="utf-8"><title>社会保险险种变更</title></head>
<body>
<form action="TAX_SS2_Modify.jsp"><p>上传文件 <input type="file" name="uploadFile"></p></form>
</body>
</html>
