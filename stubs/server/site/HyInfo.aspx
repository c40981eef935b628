<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>市场行情</title>
<script>
function SetContent(id) { document.getElementById("id").innerHTML = id; }
</script>
</head>
<body>市场行情 (stand-in page): <span id="id"></span></body>
</html>
