// Stand-in for the Boo runtime helpers that decompiled UnityScript calls for "+" on mixed values: plain string concatenation.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(object a, string b) { return a + b; }
        public static string op_Addition(string a, object b) { return a + b; }
        public static string op_Addition(string a, string b) { return a + b; }
    }
}

// Stand-in for the Boo.Lang namespace: empty, so the scripts' `using Boo.Lang;` compiles.
namespace Boo.Lang
{
    internal static class LangNamespace { }
}
