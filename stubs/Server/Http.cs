/*
 * Stand-in, not the real service: the HTTP front of the local stand-in server.
 * A TcpListener on 127.0.0.1 reads plain HTTP/1.1 requests as a proxy receives them (absolute-form
 * request lines such as "POST http://api.example/api/ HTTP/1.1", or origin-form with a Host header,
 * and a Content-Length body), hands each to the handler registered for its host and closes the
 * connection after the reply. Hosts without a handler answer 502 at once, and so does CONNECT: an
 * HTTPS call can't pass a plain proxy and fails as it would offline.
 * Other files of this server add hosts by implementing the partial method AddHosts, e.g.
 *     static partial void AddHosts(Dictionary<string, Func<Request, Response>> hosts) { hosts["www.baidu.com"] = ...; }
 * A key "*.example.com" answers every host below example.com.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Server
{
    public class Request
    {
        public string Method, Host, Path, Query;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        /// <summary>The query string's fields (values URL-decoded).</summary>
        public Dictionary<string, string> QueryFields { get { return HttpServer.ParseFields(Query); } }

        /// <summary>The url-encoded form fields of the body.</summary>
        public Dictionary<string, string> Form { get { return HttpServer.ParseFields(Encoding.UTF8.GetString(Body)); } }
    }

    public class Response
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public byte[] Body = new byte[0];
        /// <summary>Further header lines, such as "Location: http://…" or "Set-Cookie: …".</summary>
        public List<string> Headers = new List<string>();

        public static Response Text(string text, string contentType = "text/plain; charset=utf-8", int status = 200)
        {
            return new Response { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text ?? "") };
        }

        public static Response Code(int status)
        {
            return Text(status + " " + HttpServer.Reason(status), "text/plain; charset=utf-8", status);
        }
    }

    public static partial class HttpServer
    {
        public static readonly Dictionary<string, Func<Request, Response>> Hosts = new Dictionary<string, Func<Request, Response>>(StringComparer.OrdinalIgnoreCase);

        static partial void AddHosts(Dictionary<string, Func<Request, Response>> hosts);

        static HttpServer()
        {
            Hosts["api.example"] = Api.Handle;
            Hosts["www.updates.example"] = Updates.Handle;
            AddHosts(Hosts);
        }

        public static void Run(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Program.Log("listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 30000;
                    Stream stream = client.GetStream();
                    Request request = Read(stream);
                    if (request == null) return;
                    Response response = Dispatch(request);
                    Program.Log(string.Format("{0} {1}{2} -> {3}", request.Method, request.Host, request.Path, response.Status));
                    Write(stream, response, request.Method == "HEAD");
                }
                catch (Exception ex)
                {
                    Program.Log("connection error: " + ex.Message);
                }
            }
        }

        public static Response Dispatch(Request request)
        {
            if (request.Method == "CONNECT") return Response.Code(502);
            Func<Request, Response> handler = null;
            string host = request.Host ?? "";
            if (!Hosts.TryGetValue(host, out handler))
            {
                for (int dot = host.IndexOf('.'); dot >= 0 && handler == null; dot = host.IndexOf('.', dot + 1))
                {
                    Hosts.TryGetValue("*" + host.Substring(dot), out handler);
                }
            }
            if (handler == null) return Response.Code(502);
            try
            {
                return handler(request) ?? Response.Code(404);
            }
            catch (Exception ex)
            {
                Program.Log("handler error: " + ex);
                return Response.Code(500);
            }
        }

        static Request Read(Stream stream)
        {
            string head = ReadHead(stream);
            if (string.IsNullOrEmpty(head)) return null;
            string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] first = lines[0].Split(' ');
            if (first.Length < 2) return null;
            var request = new Request { Method = first[0].ToUpperInvariant() };
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            string target = first[1];
            string host;
            request.Headers.TryGetValue("Host", out host);
            if (request.Method == "CONNECT")
            {
                host = target;
                target = "/";
            }
            else if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                int slash = target.IndexOf('/', 7);
                host = slash < 0 ? target.Substring(7) : target.Substring(7, slash - 7);
                target = slash < 0 ? "/" : target.Substring(slash);
            }
            host = host ?? "";
            int port = host.LastIndexOf(':');
            request.Host = port >= 0 ? host.Substring(0, port) : host;
            int q = target.IndexOf('?');
            request.Path = q < 0 ? target : target.Substring(0, q);
            request.Query = q < 0 ? "" : target.Substring(q + 1);

            string value;
            // The body length comes only from Content-Length. A request sent with
            // Transfer-Encoding: chunked is taken here as having an empty body, and its chunks are
            // left unread. An HTTP/1.1 server must decode chunked bodies.
            int length = request.Headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
            if (length > 0 && request.Headers.TryGetValue("Expect", out value) && value.ToLowerInvariant().Contains("100-continue"))
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            request.Body = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = stream.Read(request.Body, read, length - read);
                if (n <= 0) throw new IOException("body cut short");
                read += n;
            }
            return request;
        }

        static string ReadHead(Stream stream)
        {
            var head = new MemoryStream();
            int matched = 0;
            while (matched < 4)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                head.WriteByte((byte)b);
                matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
            }
            return Encoding.UTF8.GetString(head.ToArray(), 0, (int)head.Length - 4);
        }

        static void Write(Stream stream, Response response, bool headOnly)
        {
            string head = string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: close\r\nProxy-Connection: close\r\n{4}\r\n",
                response.Status, Reason(response.Status), response.ContentType, response.Body.Length, string.Concat(response.Headers.ConvertAll(h => h + "\r\n")));
            byte[] bytes = Encoding.ASCII.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            if (!headOnly) stream.Write(response.Body, 0, response.Body.Length);
            stream.Flush();
        }

        public static string Reason(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 404: return "Not Found";
                case 500: return "Internal Server Error";
                case 502: return "Bad Gateway";
                default: return "Status";
            }
        }

        public static Dictionary<string, string> ParseFields(string text)
        {
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in (text ?? "").Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                fields[Decode(name)] = Decode(value);
            }
            return fields;
        }

        static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
