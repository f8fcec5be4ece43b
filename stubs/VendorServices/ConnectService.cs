// Stand-in for the vendor's online services: the online account login web service (ConnectWebService.asmx,
// SOAP 1.1, namespace http://tempuri.org/, envelopes as in Accounts.cs). Its one web method checks an account
// name and password against the accounts in the records (those the registration site made).
using System;
using System.Linq;

namespace VendorServicesStandIn
{
    static class ConnectService
    {
        public static object Call(Records records, string method, Func<string, string> arg)
        {
            switch (method)
            {
                case "Login":
                    {
                        string name = arg("accountName"), password = arg("password");
                        return records.Accounts.Any(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase) && a.Password != null && a.Password == password);
                    }
                default:
                    return null;
            }
        }
    }
}
