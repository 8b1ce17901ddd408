using CefSharp;
using CefSharp.Handler;

namespace WebBrowser
{
    public class RequestHandler : DefaultRequestHandler
    {
        private System.Action<string> _ReceiveDataAction;

        public RequestHandler(System.Action<string> responseAction)
        {
            _ReceiveDataAction = responseAction;
        }

        public override CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            if (request.Method == "POST")
            {
                if (_ReceiveDataAction != null)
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
                                    _ReceiveDataAction.Invoke(body);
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
