// Stand-in for the UnityScript and UnityScript.Lang namespaces: empty, so the scripts' `using` lines compile.
namespace UnityScript
{
    internal static class ScriptNamespace { }
}

namespace UnityScript.Lang
{
    internal static class LangNamespace { }
}
