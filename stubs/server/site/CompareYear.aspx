<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>行业年度对比</title>
<script>
function SetHy(id) { document.getElementById("id").innerHTML = id; }
</script>
</head>
<body>行业年度对比 (stand-in page): <span id="id"></span></body>
</html>
