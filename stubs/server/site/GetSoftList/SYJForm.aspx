<!DOCTYPE html>
<html><head><meta charset="utf-8"><title>SYJForm</title></head><body>SYJForm (stand-in page)</body></html>
