/*
 * Drives the forms and the logger that call the vendor's online services, pointing them at the
 * vendor services process from VendorServicesFixture. Some tests also use the shared
 * SqlServerFixture database. Configuration() supplies a TestConfiguration whose accounts URL leads
 * to that process. Each test fills in controls found by name, clicks through the form, and checks
 * the form's state, the account data, or the fixture's records file.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.Tests.Components;
using Valrovio.Tests.Database;
using Valrovio.Tests.VisualFramework;
using Valrovio.VisualFramework.AccountsWebService;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Forms;
using Valrovio.VisualFramework.Forms.TimeFlow;
using Xunit;

namespace Valrovio.Tests.VendorServices
{
    /// <summary>
    /// The forms and the logger that talk to the vendor's online services, against the stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public class VendorServicesTests : IClassFixture<VendorServicesFixture>
    {
        private readonly VendorServicesFixture vendor;
        /// <summary>
        /// The database fixture of the "SqlServer" collection, used by the tests that need stored
        /// settings.
        /// </summary>
        private readonly SqlServerFixture sql;

        public VendorServicesTests(VendorServicesFixture fixture, SqlServerFixture sqlServer)
        {
            vendor = fixture;
            sql = sqlServer;
        }

        private TestConfiguration Configuration()
        {
            TestConfiguration gl = new TestConfiguration();
            gl.Value["HOSTED.ACCOUNTURL"] = vendor.AccountsUrl;
            return gl;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static Button ButtonOf(Control parent, string text)
        {
            // Depth-first search: Select is lazy, so the walk stops at the first Button with
            // exactly this text and yields null when there is none.
            return parent.Controls.Cast<Control>().Select(c => c is Button && c.Text == text ? (Button)c : ButtonOf(c, text)).FirstOrDefault(b => b != null);
        }

        [Fact]
        public void PlanCalculatorShowsThePriceOfTheCountsItSends()
        {
            using (frmPlanCalculator form = new frmPlanCalculator(Configuration()))
            {
                form.Show();
                Find<ComboBoxEdit>(form, "comboBoxComputerLicensePlan").SelectedItem = "10";
                Find<SpinEdit>(form, "spinEditEmployees").Value = 4;
                Find<RadioGroup>(form, "planRadioGroup").SelectedIndex = 1;

                // 10 computers, 4 mobile devices and 1 calendar: $122.00 a month; 6 months ahead, less 2%.
                Assert.Equal("$122.00/month", Find<LabelControl>(form, "labelControl8").Text);
                Assert.Equal("$717.36 for paying 6 months ahead ($122.00 monthly after)", Find<LabelControl>(form, "labelControl6").Text);
                Assert.Equal("Up to 10 Computers and Up to 1 Resources*", Find<LabelControl>(form, "labelControl9").Text);
            }
        }

        [Fact]
        public void UpgradeIsRefusedUntilTheAccountIsPaid()
        {
            TestConfiguration gl = Configuration();
            Accounts accounts = new Accounts { Url = vendor.AccountsUrl };
            using (var form = new Valrovio.VisualFramework.Forms.ScheduFlow.frmUpgradeMyFreeTrialPlan(gl))
            {
                form.Show();
                // A new TestConfiguration starts as a free trial.
                Assert.StartsWith("Free trial", Find<LabelControl>(form, "currentPlanDetail_lbl").Text);
                Find<ComboBoxEdit>(form, "comboBoxComputerLicensePlan").SelectedItem = 4;
                SimpleButton upgrade = Find<SimpleButton>(form, "cmdUpgrade");

                // The account is not paid yet, so the form stays open and the licence count stays
                // at 1.
                upgrade.PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(1, accounts.GetCurrentComputerLicenses(gl.AccountName));

                // Paid, the same request goes through: the success message, then the form closes.
                vendor.MarkPaid(gl.AccountName);
                // The success message box blocks in its own message loop, so this timer finds it
                // by its "Success" caption and clicks OK; the timer stops once it has done so.
                Timer ok = new Timer { Interval = 100 };
                ok.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Success");
                    if (box != null) { ok.Stop(); ButtonOf(box, "OK").PerformClick(); }
                };
                ok.Start();
                upgrade.PerformClick();
                // Closing the message box lets the form close, and the licence count is now the 4
                // chosen above.
                Assert.False(form.Visible);
                Assert.Equal(4, accounts.GetCurrentComputerLicenses(gl.AccountName));
            }
        }

        [Fact]
        public void RegistrationWizardSubmissionReachesTheStandIn()
        {
            ComponentsConfiguration gl = new ComponentsConfiguration(sql);
            gl.Value["REGISTRATION.SITE"] = vendor.Site;
            DBAppSettings settings = new DBAppSettings(gl.ConnectionStringValue);
            // The wizard sends this key to the server, and the records must contain it afterwards.
            settings.SaveSetting("RegistrationKey", "keys-of-this-site");
            using (frmUserRegistrationWizard form = new frmUserRegistrationWizard(gl))
            {
                form.Show();
                ButtonOf(form, "Next >").PerformClick();
                Find<RadioGroup>(form, "radioGroupUserRegistration").EditValue = "new";
                ButtonOf(form, "Next >").PerformClick();
                foreach (string box in new[] { "txtCompanyName", "txtFirstName", "txtLastName", "txtAddress", "txtCity", "txtState", "txtPostalCode", "txtWherePurchased", "txtHearAboutSoftware" })
                {
                    // Substring(3) drops "txt", so "txtCompanyName" gets "CompanyName of the
                    // test", the value checked in the records.
                    Find<TextEdit>(form, box).Text = box.Substring(3) + " of the test";
                }
                Find<TextEdit>(form, "txtEmailAddress").Text = "new.user@example.com";
                Find<TextEdit>(form, "txtPassword").Text = "secret";
                Find<TextEdit>(form, "txtConfirmPassword").Text = "secret";
                ButtonOf(form, "Next >").PerformClick();
                ButtonOf(form, "Next >").PerformClick();
                ButtonOf(form, "Next >").PerformClick();
                ButtonOf(form, "Submit").PerformClick();
                Assert.False(form.Visible);
            }
            string records = vendor.Records();
            // Matches the records file's JSON formatting exactly, including the space after the
            // colon.
            Assert.Contains("\"Company\": \"CompanyName of the test\"", records);
            Assert.Contains("\"RegistrationKeys\": \"keys-of-this-site\"", records);
            // A completed submission stores DisableUserRegistration as "true" in the database
            // settings.
            Assert.Equal("true", settings.GetSetting("DisableUserRegistration", ""));
        }

        [Fact]
        public void RegisteredUserSignsInOnlyWithTheirPassword()
        {
            using (WebClient web = new WebClient())
            {
                // Registers the user directly with the server, as AddAccount does, so the wizard
                // only signs in.
                web.UploadValues(vendor.Site + "/registration/userregistration.aspx", new NameValueCollection
                    { { "CustomerId", Guid.NewGuid().ToString() }, { "Email", "known.user@example.com" }, { "Password", "right" } });
            }
            TestConfiguration gl = Configuration();
            gl.Value["REGISTRATION.SITE"] = vendor.Site;
            using (frmUserRegistrationWizard form = new frmUserRegistrationWizard(gl))
            {
                form.Show();
                ButtonOf(form, "Next >").PerformClick();
                Find<RadioGroup>(form, "radioGroupUserRegistration").EditValue = "registered";
                ButtonOf(form, "Next >").PerformClick();
                Find<TextEdit>(form, "txtRegisteredUsername").Text = "known.user@example.com";
                Find<TextEdit>(form, "txtRegisteredPassword").Text = "wrong";
                ButtonOf(form, "Next >").PerformClick();
                Assert.Equal("Invalid Username or Password.", Find<LabelControl>(form, "lblInvalidLoginMessage").Text);
                // A wrong password keeps the wizard on the login page.
                Assert.True(Find<Control>(form, "wizardPageUserLogin").Visible);

                Find<TextEdit>(form, "txtRegisteredPassword").Text = "right";
                ButtonOf(form, "Next >").PerformClick();
                // The right password moves the wizard on to the page for saving keys online.
                Assert.True(Find<Control>(form, "wizardPageSaveKeysOnline").Visible);
            }
        }

        [Fact]
        public void AccountLoginConnectsWithTheRightPasswordAtTheFirstServiceThatAnswers()
        {
            vendor.AddAccount("online.user@example.com", "right");
            ComponentsConfiguration gl = new ComponentsConfiguration(sql);
            // Nothing in this test listens on this address, so requests sent to it get no answer.
            string silent = "http://127.0.0.1:" + ComponentsConfiguration.FreePort() + "/ConnectWebService.asmx";
            gl.Value["HOSTED.LOGINURLTIMEOUT"] = 7000;
            ConnectionManager connectionManager = new ConnectionManager { EnableInternetLogin = true, Server = "127.0.0.1", Port = gl.Port.ToString(), AccountName = "online.user@example.com" };
            string result = null;
            connectionManager.ConnectionSucceeded += (s, e) => result = "succeeded";
            connectionManager.ConnectionFailed += (s, e) => result = "failed:" + e.ConnectionResult;
            // The check's result is posted to the thread pool (no message loop here).
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
            try
            {
                // Each row gives the first login URL, the second login URL, the password and the
                // expected result. With the answering service first, the password decides the
                // result. With a silent first URL the second one answers, and with both silent the
                // service is reported unavailable.
                foreach (string[] attempt in new[]
                {
                    new[] { vendor.LoginUrl, silent, "right", "succeeded" },
                    new[] { vendor.LoginUrl, silent, "wrong", "failed:IncorrectLogin" },
                    new[] { silent, vendor.LoginUrl, "right", "succeeded" },
                    new[] { silent, silent, "right", "failed:ValrovioAccountWebServiceUnavailable" },
                })
                {
                    gl.Value["HOSTED.LOGINURL1"] = attempt[0];
                    gl.Value["HOSTED.LOGINURL2"] = attempt[1];
                    connectionManager.AccountPassword = attempt[2];
                    // The shared result variable is set by the two event handlers above, and the
                    // outcome returned by ComponentsTests.Connect must equal the row's expected
                    // text.
                    Assert.Equal(attempt[3], ComponentsTests.Connect(connectionManager, () => result, () => connectionManager.Connect(gl, false)));
                }
            }
            finally
            {
                // Puts back the earlier context so later code on this thread is not affected.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public void ErrorReportReachesTheStandIn()
        {
            string address = Logger.ErrorReportUri;
            // ErrorReportUri is static, so it is pointed at the fixture only for this call and
            // restored in finally.
            Logger.ErrorReportUri = vendor.Site + "/registration/errorlogger.aspx";
            try
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, new InvalidOperationException("Report of the vendor services test"));
            }
            finally
            {
                Logger.ErrorReportUri = address;
            }
            // The exception message must appear in what the server recorded.
            Assert.Contains("Report of the vendor services test", vendor.Records());
        }
    }
}
