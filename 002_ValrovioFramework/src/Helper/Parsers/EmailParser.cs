/*
 * Wraps MailAddress to split an address into its user and host parts after stripping double
 * quotes. Static versions build a throwaway parser for one lookup. A separate helper shrinks an
 * address to a bare string by deleting common mail domains, suffixes, at signs and dots.
 */
using System;
using System.Net.Mail;


namespace Valrovio.Framework.Helper.Parsers;

public class EmailParser
{
    private readonly MailAddress address;

    public EmailParser(string emailAddress)
    {
        // A null argument throws here. MailAddress throws FormatException if the quote-free text
        // is still not a valid address.
        String simplifiedAddress = emailAddress.Replace("\"", "");
        address = new MailAddress(simplifiedAddress);
    }

    public string GetHost()
    {
        return address.Host;
    }

    public string GetUser()
    {
        return address.User;
    }

    public static string GetHost(string emailAddress)
    {
        var parser = new EmailParser(emailAddress);
        return parser.GetHost();
    }

    public static string CleanEmailByRemovingCommonDomainsAndRootDomains(string email)
    {
        // Null input throws at Trim. Whitespace-only input returns empty.
        if (String.IsNullOrEmpty(email.Trim()))
        {
            return "";
        }

        return email.Replace("@gmail.com", "")
            .Replace("@hotmail.com", "")
            .Replace("@aol.com", "")
            .Replace("@outlook.com", "")
            .Replace("@yahoo.com", "")
            .Replace("@mail.com", "")
            .Replace("@yandex.com", "")
            .Replace("@inbox.com", "")
            .Replace("@icloud.com", "")
            .Replace("@", "")
            .Replace(".com", "")
            .Replace(".org", "")
            .Replace(".net", "")
            .Replace(".au", "")
            .Replace(".ca", "")
            .Replace(".", "");
    }

    public static string GetUser(string emailAddress)
    {
        var parser = new EmailParser(emailAddress);
        return parser.GetUser();
    }
}
