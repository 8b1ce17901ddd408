// Stand-in for CefSharp.Wpf's browser control: it draws nothing; a navigation keeps the address
// and raises FrameLoadStart, then FrameLoadEnd, with that address.
using CefSharp.Handler;
using System;
using System.Windows;
using System.Windows.Controls;

namespace CefSharp
{
    public enum CefErrorCode
    {
        Aborted = -3
    }

    public class FrameLoadStartEventArgs : EventArgs
    {
        public FrameLoadStartEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public CefErrorCode ErrorCode { get; set; }
    }
}

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : Control, IWebBrowser, IDisposable
    {
        public static readonly DependencyProperty IsLoadingWaitProperty =
            DependencyProperty.Register("IsLoadingWait", typeof(bool), typeof(ChromiumWebBrowser));

        private string _Address;

        // No page is loaded, so no load fails: LoadError is only there for handlers to attach.
#pragma warning disable CS0067
        public event EventHandler<LoadErrorEventArgs> LoadError;
#pragma warning restore CS0067

        public event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public DefaultRequestHandler RequestHandler { get; set; }

        public string Address
        {
            get { return _Address; }
            set { Load(value); }
        }

        public void Load(string url)
        {
            _Address = url;
            FrameLoadStart?.Invoke(this, new FrameLoadStartEventArgs(url));
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(url));
        }

        public void Dispose()
        {
        }
    }
}
