<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>属性细节全年竞争度</title>
<script>
function SetChildHy(id) { document.getElementById("id").innerHTML = id; }
</script>
</head>
<body>属性细节全年竞争度 (stand-in page): <span id="id"></span></body>
</html>
