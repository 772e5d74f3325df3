// Stand-in for the type of the same name in the Azure DevOps client library
// (Microsoft.TeamFoundationServer.Client), which the package registry does not serve.
// Only the 002 interface signatures name it; no code reads a member, so it has none.
namespace Microsoft.TeamFoundation.SourceControl.WebApi
{
    public class GitRefUpdateResult
    {
    }
}
