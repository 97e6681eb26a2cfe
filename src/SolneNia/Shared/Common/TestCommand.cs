/*
 * Registers the bradato.test cheat code, whose Run does nothing.
 */
namespace SolneNia.Shared.Common
{
    [StudioCheatCode("bradato.test")]
    class TestCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
        }
    }
}
