<html>
<!-- Stand-in for the tax site's page after the removed employees were submitted. -->
<head><meta charset="utf-8"><title>减员提交成功</title></head>
<body>
<p>减员提交成功</p>
</body>
</html>
