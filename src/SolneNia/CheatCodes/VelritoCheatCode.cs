/*
 * Registers the "velrito" cheat code, which ignores its arguments and opens the
 * XmlMultilineFindReplace window without blocking, so the document is read only when Replace is
 * clicked.
 */
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Data.IO.Tuning;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;

namespace SolneNia.CheatCodes
{
    [StudioCheatCode("velrito", Description = "Opens a multi-line find and replace over the tuning XML of the open package.")]
    public class VelritoCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            new XmlMultilineFindReplace().Show();
        }
    }
}
