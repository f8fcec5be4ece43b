using System.ComponentModel;
using DevExpress.Xpo;

namespace Scheduler
{
    /// <summary>
    /// A client as the search-by-client lookup lists it (XPO class over the client table); the
    /// display names are the lookup columns' field names.
    /// </summary>
    [Persistent("client")]
    public class ClientSearchItem : XPLiteObject
    {
        public ClientSearchItem(Session session) : base(session) { }

        [Key, Persistent("client_id")]
        public int client_id { get; set; }

        [Persistent("client_name"), DisplayName("Display Name")]
        public string DisplayName { get; set; }

        [Persistent("client_firstname"), DisplayName("First Name")]
        public string FirstName { get; set; }

        [Persistent("client_lastname"), DisplayName("Last Name")]
        public string LastName { get; set; }

        [Persistent("client_address")]
        public string Address { get; set; }

        [Persistent("client_companyname"), DisplayName("Company Name")]
        public string CompanyName { get; set; }

        [Persistent("client_homephone"), DisplayName("Home Phone")]
        public string HomePhone { get; set; }

        [Persistent("client_workphone"), DisplayName("Work Phone")]
        public string WorkPhone { get; set; }

        [Persistent("client_inactive")]
        public bool Inactive { get; set; }
    }
}
