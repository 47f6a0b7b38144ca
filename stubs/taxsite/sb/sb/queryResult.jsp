<html>
<!-- Stand-in for the tax site's query result page, on which the query window goes on to querySelect.action. -->
<head><meta charset="utf-8"><title>查询结果</title></head>
<body><p>查询结果</p></body>
</html>
