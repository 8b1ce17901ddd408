// Stand-in for the MovieMaker host's plug-in contract: the host creates a plug-in,
// shows the control that CreateControl returns, and hands Refersh what the plug-in is to show.
namespace MovieMaker.PluginInterfaces
{
    public abstract class PluginBase
    {
        public abstract System.Windows.FrameworkElement CreateControl();

        public abstract void Refersh(object parameter);
    }
}
