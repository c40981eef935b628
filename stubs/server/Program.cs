// Stand-in for the product's web server, which can't be had here. It serves the files of site/ (the four
// report pages and the start-up notice list) and answers the web service's SOAP 1.1 call
// GetTbTypeByParent at /WebService1.asmx from the sub-categories in subcategories.tsv.
// Run: dotnet server.dll --urls http://127.0.0.1:8091
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.Linq;

string site = Path.Combine(AppContext.BaseDirectory, "site");
var app = WebApplication.Create(args);

app.MapPost("/WebService1.asmx", async (HttpRequest request) =>
{
    XDocument call = await XDocument.LoadAsync(request.Body, LoadOptions.None, default);
    string parentId = call.Descendants().First(e => e.Name.LocalName == "parentId").Value;

    var table = new DataTable("TbType");
    table.Columns.Add("id", typeof(int));
    table.Columns.Add("name", typeof(string));
    foreach (string[] row in File.ReadLines(Path.Combine(AppContext.BaseDirectory, "subcategories.tsv")).Skip(1).Select(l => l.Split('\t')))
    {
        if (row[1] == parentId)
        {
            table.Rows.Add(int.Parse(row[0]), row[2]);
        }
    }

    // An ASMX service sends a DataTable as its schema, then the diffgram of its rows.
    var body = new StringWriter();
    using (var xml = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
    {
        xml.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
        xml.WriteStartElement("soap", "Body", null);
        xml.WriteStartElement("GetTbTypeByParentResponse", "http://tempuri.org/");
        xml.WriteStartElement("GetTbTypeByParentResult");
        table.WriteXmlSchema(xml);
        table.WriteXml(xml, XmlWriteMode.DiffGram);
    }
    return Results.Text(body.ToString(), "text/xml; charset=utf-8", Encoding.UTF8);
});

app.MapGet("/{**path}", (string path) =>
{
    string file = Path.Combine(site, path);
    return File.Exists(file) ? Results.File(file, path.EndsWith(".xml") ? "text/xml" : "text/html; charset=utf-8") : Results.NotFound();
});

app.Run();
