using CefSharp;
using CefSharp.Wpf;
using MovieMaker.PluginInterfaces;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace WebBrowser
{
    public class Plugin : PluginBase
    {
        private bool _NeedMonitor = false;
        private string _URL = "";
        private bool _StartMonitor = false;
        private DispatcherTimer _Timer = null;
        private Border _ParentBorder = null;
        private ChromiumWebBrowser _control = null;

        public Plugin()
        {
            CefSharpSettings.Proxy = null;
            CefSharpSettings.WcfEnabled = false;
            var setting = new CefSharp.Wpf.CefSettings();
            setting.BackgroundColor = 0xFF000000;
            CefSharp.Cef.Initialize(setting, false, (IBrowserProcessHandler)null);
        }

        public override System.Windows.FrameworkElement CreateControl()
        {
            _ParentBorder = new Border();
            return _ParentBorder;
        }

        private ChromiumWebBrowser CreateWebBrowser()
        {
            var browser = new ChromiumWebBrowser
            {
                LifeSpanHandler = new CefLifeSpanHandler(),
                Background = Brushes.Black,
                MenuHandler = new BrowserMenuHandler()
            };

            browser.LoadError += _control_LoadError;
            browser.FrameLoadStart += _control_FrameLoadStart;
            browser.FrameLoadEnd += _control_FrameLoadEnd;
            return browser;
        }

        private void InitBrowser(string url, Brush background)
        {
            StopMonitor();
            if (_control != null)
            {
                _control.LoadError -= _control_LoadError;
                _control.FrameLoadStart -= _control_FrameLoadStart;
                _control.FrameLoadEnd -= _control_FrameLoadEnd;
                _control.Dispose();
            }
            _control = CreateWebBrowser();
            _control.Background = background;
            _control.Address = url;
            if (_NeedMonitor)
            {
                _control.RequestHandler = new RequestHandler(ResponseData);
            }

            _ParentBorder.Child = _control;
            _ParentBorder.InvalidateVisual();
            _ParentBorder.UpdateLayout();
        }

        private void ResponseData(string msg)
        {
            if (_NeedMonitor)
            {
                _ParentBorder.Dispatcher.BeginInvoke(new Action(StopMonitor));
            }
        }

        private void _control_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            _ParentBorder.Dispatcher.BeginInvoke(new Action(StopMonitor));
        }

        private void _control_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            if (_URL.Equals(e.Url))
            {
                _ParentBorder.Dispatcher.BeginInvoke(new Action(StartMonitor));
            }
        }

        private void _control_LoadError(object sender, LoadErrorEventArgs e)
        {
            if (e.ErrorCode != CefErrorCode.Aborted)
            {
                if (_NeedMonitor)
                {
                    ShowError();
                }
            }
        }

        private void ShowError()
        {
            var errorFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.html");
            if (File.Exists(errorFile))
            {
                if (_control != null)
                {
                    _control.Dispatcher.Invoke(new Action(()=> { 
                        _control.SetValue(ChromiumWebBrowser.IsLoadingWaitProperty, false);
                        _control.Load(errorFile);
                    }));
                }
            }
        }

        private void StartMonitor()
        {
            if (_NeedMonitor)
            {
                StopMonitor();

                _Timer = new DispatcherTimer();
                _Timer.Interval = TimeSpan.FromMilliseconds(4000);
                _Timer.Tick += _Timer_Tick;
                _Timer.Start();
                _StartMonitor = true;
            }
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            if (_Timer != null)
            {
                StopMonitor();
                ShowError();
            }
        }

        private void StopMonitor()
        {
            if (_StartMonitor)
            {
                _StartMonitor = false;
            }

            if (_Timer != null)
            {
                _Timer.Stop();
                _Timer.Tick -= _Timer_Tick;
                _Timer = null;
            }
        }

        public override void Refersh(object parameter)
        {
            if (parameter != null)
            {
                Brush background = Brushes.Black;
                var url = string.Empty;
                var tuple = parameter as Tuple<object, object>;
                if (tuple != null)
                {
                    url = tuple.Item1.ToString();
                    try
                    {
                        background = new BrushConverter().ConvertFromString(tuple.Item2.ToString()) as Brush;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    if (background == null)
                    {
                        background = Brushes.Black;
                    }
                    _NeedMonitor = true;
                }
                else
                {
                    url = parameter.ToString();
                    _NeedMonitor = false;
                }

                if (url.Contains("about.html"))
                {
                    _URL = "";
                    if (_ParentBorder != null)
                    {
                        _ParentBorder.Child = null;
                    }
                    if (_NeedMonitor)
                    {
                        StopMonitor();
                    }
                    if (_control != null){
                        _control.LoadError -= _control_LoadError;
                        _control.FrameLoadStart -= _control_FrameLoadStart;
                        _control.FrameLoadEnd -= _control_FrameLoadEnd;
                        _control.Dispose();
                        _control = null;
                    }

                    return;
                }
                _URL = url;
                InitBrowser(url, background);
            }
        }
    }
}
