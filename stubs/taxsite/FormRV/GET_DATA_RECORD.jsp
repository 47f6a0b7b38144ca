<html>
<!-- Stand-in for the tax site's record page of one uploaded row. -->
<head><meta charset="utf-8"><title>人员记录</title></head>
<body>
<p>人员记录</p>
</body>
</html>
