<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>卖家商圈</title>
<script>
function SetSeller(id) { document.getElementById("id").innerHTML = id; }
</script>
</head>
<body>卖家商圈 (stand-in page): <span id="id"></span></body>
</html>
