using Common;

namespace DataType
{
    /// <summary>Fields every request of the web API carries.</summary>
    public abstract class SendBase
    {
        public string ClientNo { get; set; }
        public string Version { get; set; }
        public ClientType ClientType { get; set; }
    }

    /// <summary>The outcome of a request whose reply carries nothing else: IsError, and Error's text.</summary>
    public class ReplyBase
    {
        public bool IsError { get; set; }
        public string Error { get; set; }
    }

    /// <summary>A request made on behalf of a signed-in user.</summary>
    public abstract class UserSendBase : SendBase
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
