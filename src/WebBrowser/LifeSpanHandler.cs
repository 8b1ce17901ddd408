using CefSharp;
using CefSharp.Wpf;
using System;
using System.Diagnostics;

namespace WebBrowser
{
    public class CefLifeSpanHandler : ILifeSpanHandler
    {
        public bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
            return false;
        }

        public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
            if (!browser.IsDisposed && browser.IsPopup && (!browser.MainFrame.Url.Equals("devtools://devtools/devtools_app.html")))
            {
                var control = (ChromiumWebBrowser)browserControl;
                control.Dispatcher.Invoke(() =>
                {
                    var parent = System.Windows.Window.GetWindow(control);
                    if (parent != null)
                    {
                        if (parent.Content == browserControl)
                        {
                            parent.Show();
                        }
                    }
                });
            }
        }

        public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
            if (!browser.IsDisposed && browser.IsPopup && (!browser.MainFrame.Url.Equals("devtools://devtools/devtools_app.html")))
            {
                var control = (ChromiumWebBrowser)browserControl;
                control.Dispatcher.Invoke(() =>
                {
                    var parent = System.Windows.Window.GetWindow(control);
                    if (parent != null)
                    {
                        if (parent.Content == browserControl)
                        {
                            parent.Close();
                        }
                    }
                });
            }
        }

        public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            newBrowser = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(targetUrl))
                {
                    Uri uri;
                    if (Uri.TryCreate(targetUrl, UriKind.Absolute, out uri)
                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(uri.AbsoluteUri);
                    }
                }
            }
            catch
            {
            }

            return true;
        }
    }
}
