// Does the MovieMaker host's part: creates the plug-in, shows its control in a window,
// and hands Refersh the command line: an address, or an address and a background colour.
using System;
using System.Windows;

namespace WebBrowserHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var plugin = new WebBrowser.Plugin();
            var window = new Window { Title = "WebBrowser", Content = plugin.CreateControl() };
            window.ContentRendered += (sender, e) =>
            {
                if (args.Length == 1)
                {
                    plugin.Refersh(args[0]);
                }
                else if (args.Length == 2)
                {
                    plugin.Refersh(new Tuple<object, object>(args[0], args[1]));
                }
            };
            new Application().Run(window);
        }
    }
}
