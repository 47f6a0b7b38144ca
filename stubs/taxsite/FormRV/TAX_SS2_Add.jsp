<html>
<!-- Stand-in for the tax site's add-employees upload page: the file to upload and the rows read from it. -->
<head><meta charset="utf-8"><title>社会保险增员</title></head>
<body>
<form action="TAX_SS2_Add_Result.jsp"><p>上传文件 <input type="file" name="uploadFile"></p>
<table id="TaxTypeFileList:TableData" border="1">
<tr><th>序号</th><th>姓名</th><th>身份证号</th><th bgcolor="#CCCCCC">操作类别</th><th>选择</th></tr>
<tr><td><input type="hidden" name="LabelLine" value="1">1</td><td>张三</td><td>110101198001010011</td><td bgcolor="#cccccc">增员</td><td><input type="checkbox" name="CheckBoxLine" value="110101198001010011"></td></tr>
<tr><td><input type="hidden" name="LabelLine" value="2">2</td><td>李四</td><td>110101198502020022</td><td bgcolor="#cccccc">增员</td><td><input type="checkbox" name="CheckBoxLine" value="110101198502020022"></td></tr>
</table>
</form>
<p><a href="TAX_SS2_Add_Result.jsp?mode=2">上传</a></p>
</body>
</html>
