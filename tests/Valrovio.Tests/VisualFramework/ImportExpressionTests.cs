/*
 * Tests frmImportExpression by driving its private editors and toolbar handlers through reflection
 * over a three-row People table. An expression is typed into memoExpression, a handler is invoked,
 * and the text in memoExpressionResults is checked. Preview writes one evaluated line per row;
 * Validate writes compiler output or a success message.
 */
using System.Data;
using System.Reflection;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.Tests.VisualFramework
{
    public class ImportExpressionTests
    {
        private static DataTable People()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("First");
            dt.Columns.Add("Last");
            dt.Columns.Add("Age", typeof(int));
            dt.Rows.Add("Ada", "Lovelace", 36);
            dt.Rows.Add("Alan", "Turing", 41);
            dt.Rows.Add("Grace", "Hopper", 85);
            return dt;
        }

        /// <summary>
        /// Reads a private instance field by name. With a wrong name, GetField returns null and the
        /// call throws a NullReferenceException.
        /// </summary>
        private static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            // Handlers are invoked with a null sender and null event args, so they must not use
            // either.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }

        private static string Text(object form, string editor)
        {
            return ((System.Windows.Forms.Control)Field(form, editor)).Text;
        }

        private static void SetText(object form, string editor, string text)
        {
            ((System.Windows.Forms.Control)Field(form, editor)).Text = text;
        }

        [Fact]
        public void PreviewEvaluatesTheExpressionOverEachRow()
        {
            using (frmImportExpression form = new frmImportExpression(new TestConfiguration(), People(), ""))
            {
                // The expression sees each row as row. For Ada it yields "Lovelace" + ", " + "Ada"
                // + " (" + (36 + 1) + ")", that is Lovelace, Ada (37).
                SetText(form, "memoExpression", "row[\"Last\"] + \", \" + row[\"First\"] + \" (\" + ((int)row[\"Age\"] + 1) + \")\"");

                Click(form, "barPreviewExpression_ItemClick");

                // Each result line ends with a newline, including the last. The expected text is
                // converted to Environment.NewLine so it matches the platform's line ending.
                Assert.Equal("Lovelace, Ada (37)\r\nTuring, Alan (42)\r\nHopper, Grace (86)\r\n".Replace("\r\n", System.Environment.NewLine), Text(form, "memoExpressionResults"));
            }
        }

        [Fact]
        public void ValidateReportsCompilerErrorsOrSuccess()
        {
            using (frmImportExpression form = new frmImportExpression(new TestConfiguration(), People(), ""))
            {
                // A trailing + cannot compile. The test only requires some non-empty text other
                // than the success message.
                SetText(form, "memoExpression", "row[\"First\"] +");
                Click(form, "barValidateExpression_ItemClick");
                Assert.NotEqual("", Text(form, "memoExpressionResults"));
                Assert.NotEqual("Expression Validated Successfully", Text(form, "memoExpressionResults"));

                SetText(form, "memoExpression", "row[\"First\"].ToString().ToUpper()");
                Click(form, "barValidateExpression_ItemClick");
                Assert.Equal("Expression Validated Successfully", Text(form, "memoExpressionResults"));
            }
        }
    }
}
