<html>
<!-- Stand-in for the tax site's page after the added employees were submitted. -->
<head><meta charset="utf-8"><title>增员提交成功</title></head>
<body>
<p>增员提交成功</p>
</body>
</html>
