// Stand-in for obs-websocket-dotnet, which the NuGet registry here does not serve. Nothing of it is called:
// it holds only the namespaces that the project names, and the StatusCode that StatusOutputWindow aliases.
namespace OBSWebsocketDotNet.Communication
{
    public enum StatusCode
    {
    }
}

namespace OBSWebsocketDotNet.Types.Events
{
    // A namespace exists in an assembly only through a type in it.
    public static class NamespaceHolder
    {
    }
}
