using CefSharp;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Xunit;

namespace WebBrowser.Tests
{
    public class HandlerTests
    {
        private class Element : IPostDataElement
        {
            public PostDataElementType Type { get; set; }

            public byte[] Bytes { get; set; }
        }

        private class PostData : IPostData
        {
            public IList<IPostDataElement> Elements { get; } = new List<IPostDataElement>();

            public bool Disposed { get; private set; }

            public void Dispose()
            {
                Disposed = true;
            }
        }

        private class Request : IRequest
        {
            public string Method { get; set; }

            public IPostData PostData { get; set; }

            public NameValueCollection Headers { get; } = new NameValueCollection();
        }

        private static Request PostRequest(string method)
        {
            var request = new Request { Method = method, PostData = new PostData() };
            request.Headers["Content-Type"] = "application/x-www-form-urlencoded; charset=utf-16";
            request.PostData.Elements.Add(new Element { Type = PostDataElementType.Bytes, Bytes = Encoding.Unicode.GetBytes("name=é") });
            request.PostData.Elements.Add(new Element { Type = PostDataElementType.File, Bytes = Encoding.Unicode.GetBytes("file") });
            return request;
        }

        [Fact]
        public void RequestHandlerHandsOnEachPostedBytesElementInTheRequestCharSet()
        {
            var received = new List<string>();
            var request = PostRequest("POST");

            var result = new RequestHandler(received.Add).OnBeforeResourceLoad(null, null, null, request, null);

            Assert.Equal(CefReturnValue.Continue, result);
            Assert.Equal(new[] { "name=é" }, received);
            Assert.True(((PostData)request.PostData).Disposed);
        }

        [Fact]
        public void RequestHandlerIgnoresRequestsThatAreNotPost()
        {
            var received = new List<string>();

            var result = new RequestHandler(received.Add).OnBeforeResourceLoad(null, null, null, PostRequest("GET"), null);

            Assert.Equal(CefReturnValue.Continue, result);
            Assert.Empty(received);
        }

        [Fact]
        public void MenuHandlerSuppressesTheContextMenu()
        {
            IContextMenuHandler handler = new BrowserMenuHandler();

            Assert.True(handler.RunContextMenu(null, null, null, null, null, null));
        }

        [Theory]
        [InlineData("")]
        [InlineData("ftp://example.org/file")]
        public void LifeSpanHandlerCancelsPopups(string targetUrl)
        {
            var noJavascriptAccess = false;
            IWebBrowser newBrowser;

            var cancelled = new CefLifeSpanHandler().OnBeforePopup(null, null, null, targetUrl, "", WindowOpenDisposition.Unknown, true, null, null, null, ref noJavascriptAccess, out newBrowser);

            Assert.True(cancelled);
            Assert.Null(newBrowser);
        }
    }
}
