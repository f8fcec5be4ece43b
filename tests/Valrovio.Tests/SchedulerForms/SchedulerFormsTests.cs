using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using global::Scheduler;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Tests.Scheduler;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.Tests.SchedulerForms
{
    /// <summary>The Scheduler's forms doing their jobs against the SQL Server stand-in with the ScheduFlow schema.</summary>
    public class SchedulerFormsTests : IClassFixture<ScheduFlowDatabase>
    {
        private static object Call(object target, Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static int Count(string table, string where)
        {
            return DatabaseLookup.DCount(table, where, Globals.Gl.ConnectionString);
        }

        [Fact]
        public void FrmResourcesAddsACalendar()
        {
            new DBAppSettings(Globals.Gl.ConnectionString).SaveSetting("datalicenses", "{\"Calendars\":5}");
            using (frmResources form = new frmResources(false))
            {
                form.Show();
                Call(form, typeof(frmData), "AddRecord");
                var grid = form.VGridControlValidated;
                grid.SetCellValue(grid.GetRowByFieldName("resource_name"), grid.FocusedRecord, "Exam Room 2");
                Call(form, typeof(frmData), "Save");
            }
            Assert.Equal(1, Count("resource", "resource_name = 'Exam Room 2' AND resource_inactive = 0"));
        }
    }
}
