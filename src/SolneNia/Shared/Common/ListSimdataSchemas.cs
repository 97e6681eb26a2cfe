/*
 * Builds a map from each SimData schema name to its schema_hash across all SimData resources and
 * shows it as JSON in an info window.
 */
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("list.simdata_hashes")]
    class ListSimdataSchemas : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // When several Schema elements share a name, GroupBy keeps the first one met, so each
            // name appears once; a Schema lacking either attribute throws on Value.
            string j = JsonConvert.SerializeObject(BRADATO.Query.All<SimDataResource>()
                .Select(sd => new { sd, xd = XDocument.Parse(sd.XmlText) })
                .SelectMany(a => a.xd.Root.Descendants(), (a, el) => new { a, el })
                .Where(a => a.el.Name.LocalName == "Schema")
                .Select(a => new { a, name = a.el.Attribute("name").Value })
                .Select(a => new { a, schema = a.a.el.Attribute("schema_hash").Value })
                .Select(a => new { a.a.name, a.schema })
                .GroupBy(x => x.name)
                .Select(x => x.FirstOrDefault())
                .ToDictionary(x => x.name, x => x.schema));
            d.Window.ShowInfo(j, "SimData Hashes");
        }
    }
}
