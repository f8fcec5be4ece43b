#region Using Directives

using Valrovio.Domain.Models;

#endregion

namespace Valrovio.Domain.Validation
{
    /// <summary>
    /// Functionality to create Field objects
    /// </summary>
    public class FieldFactory
    {
        /// <summary>
        /// Creates a required field with only name, caption and length bounds; every other text is
        /// empty, the default is an empty string and the field is editable.
        /// </summary>
        public static Field GenerateRequiredField(string name, string caption, int minLength, int length)
        {
            // The empty string passed as the default value becomes Field.Default, so the default
            // is an empty string rather than null.
            return GenerateCompleteRequiredField(name, caption, minLength, length, string.Empty, string.Empty, string.Empty, false, string.Empty);

        }
        /// <summary>
        /// Create a required Field
        /// </summary>
        /// <param name="caption">Caption</param>
        /// <param name="descriptivecaption">DescriptiveCaption</param>
        /// <param name="minLength">minimum length</param>
        /// <param name="length">maximum length</param>
        /// <param name="defaultvalue">Default Value</param>
        /// <param name="help">Help</param>
        /// <param name="readOnly">ReadOnly</param>
        /// <param name="displayFormat">DisplayFormat</param>
        /// <returns></returns>
        public static Field GenerateCompleteRequiredField(string name, string caption, int minLength, int length, string descriptivecaption, object defaultvalue, string help, bool readOnly, string displayFormat)
        {

            // Passing empty regex and error text means ValidateModels skips the pattern check, so
            // only the length rules apply when minLength is above zero.
            return Generate(name, caption, minLength, length, string.Empty, string.Empty, descriptivecaption, defaultvalue, help, readOnly, displayFormat);

        }
        /// <summary>
        /// Crate a required Field with a validation. If the validation fails, then the user receives the ValidationErrorText
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="caption">Caption</param>
        /// <param name="minLength">minimum length</param>
        /// <param name="length">maximum length</param>
        /// <param name="validationRegex">ValidationRegex</param>
        /// <param name="validationErrorText">Validation error message</param>
        /// <returns></returns>
        public static Field GenerateValidatedRequiredField(string name, string caption, int minLength, int length, string validationRegex, string validationErrorText)
        {

            // A required field here only triggers the required and length checks if minLength is
            // above zero, since ValidateModels tests MinLength before anything else.
            return Generate(name, caption, minLength, length, validationRegex, validationErrorText, string.Empty, null, string.Empty, false, string.Empty);

        }
        
        /// <summary>
        /// Crate an optional Field with a validation. If the validation fails, then the user receives the ValidationErrorText
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="validationRegex">ValidationRegex</param>
        /// <param name="validationErrorText">Validation error message</param>
        /// <returns></returns>
        public static Field GenerateValidatedOptionalField(string name, string validationRegex, string validationErrorText)
        {

            // MinLength 0 makes ValidateModels skip the required and length checks entirely, so
            // only the pattern is tested, and only when a value is present.
            return Generate(name, string.Empty, 0, 0, validationRegex, validationErrorText, string.Empty, null, string.Empty, false, string.Empty);

        }
        /// <summary>
        /// Create a Field
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="caption">Caption</param>
        /// <param name="minLength">minimum length</param>
        /// <param name="length">maximum length</param>
        /// <param name="validationRegex">ValidationRegex</param>
        /// <param name="validationErrorText">Validation error message</param>
        /// <param name="descriptivecaption">DescriptiveCaption</param>
        /// <param name="defaultvalue">Default Value</param>
        /// <param name="help">Help</param>
        /// <param name="readOnly">ReadOnly</param>
        /// <param name="displayFormat">DisplayFormat</param>
        /// <returns></returns>
        private static Field Generate(string name, string caption, int minLength, int length, string validationRegex, string validationErrorText, string descriptivecaption, object defaultvalue, string help, bool readOnly, string displayFormat)
        {
            // Every Field built by this factory goes through this one initializer, so any new
            // Field property needs setting here to reach all the public Generate methods.
            Field returnval = new Field()
            {
                Name = name,
                Caption = caption,
                DescriptiveCaption = descriptivecaption,
                ValidationRegex = validationRegex,
                ValidationErrorText = validationErrorText,
                Default = defaultvalue,
                Help = help,
                ReadOnly = readOnly,
                DisplayFormat = displayFormat,
                Length = length,
                MinLength = minLength
            };

            return returnval;
        }
    }
}
