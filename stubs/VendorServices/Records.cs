// Stand-in for the vendor's online services: what they keep. Accounts with their plans and payment state,
// the plan products handed out, and the registrations, key submissions and error reports received; all in
// records.json in the data folder, rewritten after every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace VendorServicesStandIn
{
    class Account
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string CustomerId { get; set; }
        public bool Paid { get; set; }
        public int Computers { get; set; } = 1;
        public int MobileDevices { get; set; }
        public int Calendars { get; set; } = 1;
        public string RegistrationKeys { get; set; }
    }

    class Product
    {
        public string Id { get; set; }
        public string CategoryId { get; set; }
        public int Computers { get; set; }
    }

    class Records
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Product> Products { get; set; } = new List<Product>();
        public List<Dictionary<string, string>> Registrations { get; set; } = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> ErrorReports { get; set; } = new List<Dictionary<string, string>>();

        string _file;

        public static Records Open(string folder)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "records.json");
            Records records = File.Exists(file) ? JsonSerializer.Deserialize<Records>(File.ReadAllText(file)) : new Records();
            records._file = file;
            return records;
        }

        public void Save()
        {
            File.WriteAllText(_file, JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true }));
        }

        /// <summary>
        /// The account signed in under this name; a name the services have not seen yet starts as a free
        /// trial (1 computer, no mobile devices, 1 calendar), unpaid.
        /// </summary>
        public Account AccountNamed(string name)
        {
            Account account = Accounts.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
            if (account == null)
            {
                account = new Account { Name = name, CustomerId = Guid.NewGuid().ToString() };
                Accounts.Add(account);
                Save();
            }
            return account;
        }

        /// <summary>
        /// The plan product of a category for a computer count; made the first time it is asked for.
        /// </summary>
        public Product ProductFor(Guid categoryId, int computers)
        {
            string category = categoryId.ToString();
            Product product = Products.FirstOrDefault(p => p.CategoryId == category && p.Computers == computers);
            if (product == null)
            {
                product = new Product { Id = Guid.NewGuid().ToString(), CategoryId = category, Computers = computers };
                Products.Add(product);
                Save();
            }
            return product;
        }
    }
}
