// Stand-in for CefSharp's request types and its default request handler; GetCharSet and GetBody do the real work.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

namespace CefSharp
{
    public enum CefReturnValue
    {
        Continue
    }

    public enum PostDataElementType
    {
        Bytes,
        File
    }

    public interface IRequestCallback
    {
    }

    public interface IPostDataElement
    {
        PostDataElementType Type { get; }

        byte[] Bytes { get; }
    }

    public interface IPostData : IDisposable
    {
        IList<IPostDataElement> Elements { get; }
    }

    public interface IRequest
    {
        string Method { get; }

        IPostData PostData { get; }

        NameValueCollection Headers { get; }
    }

    public static class RequestExtensions
    {
        public static string GetCharSet(this IRequest request)
        {
            var contentType = request.Headers["Content-Type"];
            if (contentType != null)
            {
                foreach (var part in contentType.Split(';'))
                {
                    var pair = part.Split('=');
                    if (pair.Length == 2 && pair[0].Trim().Equals("charset", StringComparison.OrdinalIgnoreCase))
                    {
                        return pair[1].Trim().Trim('"');
                    }
                }
            }
            return null;
        }

        public static string GetBody(this IPostDataElement element, string charSet)
        {
            var encoding = charSet == null ? Encoding.UTF8 : Encoding.GetEncoding(charSet);
            return encoding.GetString(element.Bytes);
        }
    }
}

namespace CefSharp.Handler
{
    public class DefaultRequestHandler
    {
        public virtual CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            return CefReturnValue.Continue;
        }
    }
}
