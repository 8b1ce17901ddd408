using CefSharp;
using CefSharp.Handler;

namespace WebBrowser
{
    public class RequestHandler : DefaultRequestHandler
    {
        private System.Action<string> _RecevieDataAction;

        public RequestHandler(System.Action<string> responseAction)
        {
            _RecevieDataAction = responseAction;
        }

        public override CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            if (request.Method == "POST")
            {
                if (_RecevieDataAction != null)
                {
                    using (var postData = request.PostData)
                    {
                        if (postData != null)
                        {
                            var elements = postData.Elements;
                            var charSet = request.GetCharSet();
                            foreach (var element in elements)
                            {
                                if (element.Type == PostDataElementType.Bytes)
                                {
                                    var body = element.GetBody(charSet);
                                    _RecevieDataAction.Invoke(body);
                                }
                            }
                        }
                    }
                }
            }
            return CefReturnValue.Continue;
        }
    }
}
