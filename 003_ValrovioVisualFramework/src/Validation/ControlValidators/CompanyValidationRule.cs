/*
 * Fails validation when the value is null or its trimmed text is under three characters, and shows
 * the static message as the error text.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;


namespace Valrovio.VisualFramework.Validation.ControlValidators
{
    public class CompanyValidationRule : ValidationRule
    {
        public static string FriendlyValidationErrorText = "A proper Company Name is required";

        public CompanyValidationRule()
        {
            // The text is copied when the rule is built, so later changes to the static field only
            // reach rules built afterwards.
            base.ErrorText = FriendlyValidationErrorText;
        }

        public override bool Validate(Control control, object value)
        {
            // "  AB " trims to length 2 and fails; "ABC" passes.
            if(value == null || value.ToString().Trim().Length <3)
            {
                
                return false;
            }
            return true;

        }

    }

}
