<html>
<!-- Stand-in for the tax site's add-employees result page: the uploaded rows, each linked to its record. -->
<head><meta charset="utf-8"><title>社会保险增员结果</title></head>
<body>
<form action="TAX_SS2_Add_Submit.jsp">
<table id="TaxTypeFileList:TableData" border="1">
<tr><th>序号</th><th>姓名</th><th>身份证号</th><th bgcolor="#CCCCCC">操作类别</th><th>选择</th></tr>
<tr><td><input type="hidden" name="LabelLine" value="1">1</td><td><a href="GET_DATA_RECORD.jsp">张三</a></td><td>110101198001010011</td><td bgcolor="#cccccc">增员</td><td><input type="checkbox" name="CheckBoxLine" value="110101198001010011"></td></tr>
<tr><td><input type="hidden" name="LabelLine" value="2">2</td><td><a href="GET_DATA_RECORD.jsp">李四</a></td><td>110101198502020022</td><td bgcolor="#cccccc">增员</td><td><input type="checkbox" name="CheckBoxLine" value="110101198502020022"></td></tr>
</table>
<input type="submit" name="submit" value="提交">
</form>
<p><a href="TAX_SS2_Add_Submit_Success.jsp">提交</a></p>
</body>
</html>
