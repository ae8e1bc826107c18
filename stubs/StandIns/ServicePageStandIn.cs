// Stands in for the maker's ServicePage web service (SOAP 1.1 over HTTP), which the program asks
// for the device server's address at start. It answers RetriveEntityObject with
// "checkSum~port~host" of the device server stand-in, encrypted the way frmLogin decrypts it
// (3DES over the MD5 of the SHA-1 hex of the key that the program names).
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIns;

sealed class ServicePageStandIn
{
    const string Key = "DECRYPTION_KEY_PLACEHOLDER";
    readonly string deviceHost;
    readonly int devicePort;

    public ServicePageStandIn(string deviceHost, int devicePort)
    {
        this.deviceHost = deviceHost;
        this.devicePort = devicePort;
    }

    public void Start(int port)
    {
        Program.ServeHttp(port, Answer);
        Console.WriteLine("ServicePage stand-in on 127.0.0.1:" + port);
    }

    void Answer(HttpListenerContext context)
    {
        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
        string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
        string reply;
        if (action == "http://tempuri.org/RetriveEntityObject")
        {
            string checkSum = Regex.Match(body, "<checkSum>(.*?)</checkSum>").Groups[1].Value;
            string result = Encrypt(checkSum + "~" + devicePort + "~" + deviceHost);
            reply = "<RetriveEntityObjectResponse xmlns=\"http://tempuri.org/\"><RetriveEntityObjectResult>" + result
                + "</RetriveEntityObjectResult></RetriveEntityObjectResponse>";
        }
        else
        {
            context.Response.StatusCode = 500;
            reply = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown operation " + WebUtility.HtmlEncode(action) + "</faultstring></soap:Fault>";
        }
        byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
            + reply + "</soap:Body></soap:Envelope>");
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.KeepAlive = false;
        context.Response.OutputStream.Write(data);
        context.Response.Close();
    }

    static string Encrypt(string text)
    {
        string hashedKey = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Key)));
        using var des = TripleDES.Create();
        // A 16-byte key is two-key 3DES: the first half serves again as the third key.
        byte[] key = MD5.HashData(Encoding.UTF8.GetBytes(hashedKey));
        des.Key = key.Concat(key.Take(8)).ToArray();
        return Convert.ToBase64String(des.EncryptEcb(Encoding.UTF8.GetBytes(text), PaddingMode.PKCS7));
    }
}
