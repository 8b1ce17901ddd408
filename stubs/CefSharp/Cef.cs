// Stand-in for CefSharp's engine start-up: Initialize takes the settings and starts no Chromium.
namespace CefSharp
{
    public interface IBrowserProcessHandler
    {
    }

    public static class CefSharpSettings
    {
        public static object Proxy { get; set; }

        public static bool WcfEnabled { get; set; }
    }

    public static class Cef
    {
        public static void Initialize(Wpf.CefSettings settings, bool performDependencyCheck, IBrowserProcessHandler browserProcessHandler)
        {
        }
    }
}

namespace CefSharp.Wpf
{
    public class CefSettings
    {
        public uint BackgroundColor { get; set; }
    }
}
