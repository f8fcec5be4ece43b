// Stand-in for the vendor's online services: the program. One HTTP listener on 127.0.0.1 serves
//   /account/Accounts.asmx                the Accounts SOAP web service (Accounts.cs)
//   /ConnectWebService.asmx               the online account login SOAP web service (ConnectService.cs)
//   /registration/userregistration.aspx   new account of the registration wizard
//   /registration/submitkeys.aspx         licence keys of an account
//   /registration/userlogin.aspx          sign-in: answers the account's customer id, or a refusal
//   /registration/errorlogger.aspx        error reports (Logger.PostToWebAndEventLog)
//   /admin/paid                           a test's own call: marks the account named in "account" paid
// and keeps what it receives in records.json in the data folder (Records.cs).
// Start: dotnet run --project stubs/VendorServices -- --port 8085 --data <folder>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace VendorServicesStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 8085;
            string data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            if (data == null)
            {
                Console.Error.WriteLine("usage: VendorServices --port N --data <folder>");
                return 2;
            }
            Records records = Records.Open(Path.GetFullPath(data));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Vendor services stand-in listening on http://127.0.0.1:" + port + "/, records in " + Path.GetFullPath(data));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Serve(records, context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(context.Request.Url + ": " + e);
                    Answer(context, 500, "text/plain", e.Message);
                }
            }
        }

        static void Serve(Records records, HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            string body = new StreamReader(request.InputStream, request.ContentEncoding).ReadToEnd();
            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath);
            if (request.HttpMethod != "POST")
            {
                Answer(context, 405, "text/plain", "POST only");
                return;
            }
            if (path == "/account/accounts.asmx")
            {
                var (status, envelope) = AccountsService.Handle(records, request.Headers["SOAPAction"], body, AccountsService.Call);
                Answer(context, status, "text/xml; charset=utf-8", envelope);
                return;
            }
            if (path == "/connectwebservice.asmx")
            {
                var (status, envelope) = AccountsService.Handle(records, request.Headers["SOAPAction"], body, ConnectService.Call);
                Answer(context, status, "text/xml; charset=utf-8", envelope);
                return;
            }
            NameValueCollection form = HttpUtility.ParseQueryString(body);
            string text;
            switch (path)
            {
                case "/registration/userregistration.aspx": text = Register(records, form); break;
                case "/registration/submitkeys.aspx": text = SubmitKeys(records, form); break;
                case "/registration/userlogin.aspx": text = Login(records, form); break;
                case "/registration/errorlogger.aspx":
                    records.ErrorReports.Add(Received(form));
                    records.Save();
                    text = "OK";
                    break;
                case "/admin/paid":
                    records.AccountNamed(form["account"] ?? "").Paid = true;
                    records.Save();
                    text = "OK";
                    break;
                default:
                    Answer(context, 404, "text/plain", "Not found");
                    return;
            }
            if (text == null)
            {
                Answer(context, 403, "text/plain", "Refused");
                return;
            }
            Answer(context, 200, "text/plain", text);
        }

        /// <summary>
        /// Records the registration (less its password) and makes the account it names, by its e-mail. An
        /// e-mail already registered with another password is refused.
        /// </summary>
        static string Register(Records records, NameValueCollection form)
        {
            if (string.IsNullOrWhiteSpace(form["Email"]) || string.IsNullOrEmpty(form["Password"]) || !Guid.TryParse(form["CustomerId"], out _))
            {
                return null;
            }
            Account account = records.AccountNamed(form["Email"]);
            if (account.Password != null && account.Password != form["Password"])
            {
                return null;
            }
            account.Password = form["Password"];
            account.CustomerId = form["CustomerId"];
            Dictionary<string, string> registration = Received(form);
            registration.Remove("Password");
            records.Registrations.Add(registration);
            records.Save();
            return account.CustomerId;
        }

        static string SubmitKeys(Records records, NameValueCollection form)
        {
            Account account = records.Accounts.FirstOrDefault(a => a.CustomerId == form["CustomerId"] && a.Password != null && a.Password == form["Password"]);
            if (account == null)
            {
                return null;
            }
            account.RegistrationKeys = form["RegistrationKeys"];
            records.Save();
            return "OK";
        }

        static string Login(Records records, NameValueCollection form)
        {
            Account account = records.Accounts.FirstOrDefault(a => string.Equals(a.Name, form["username"], StringComparison.OrdinalIgnoreCase) && a.Password != null && a.Password == form["password"]);
            return account == null ? "Invalid username or password." : account.CustomerId;
        }

        static Dictionary<string, string> Received(NameValueCollection form)
        {
            Dictionary<string, string> fields = form.AllKeys.Where(k => k != null).ToDictionary(k => k, k => form[k]);
            fields["Received"] = DateTime.UtcNow.ToString("o");
            return fields;
        }

        static void Answer(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
