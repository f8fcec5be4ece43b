namespace Valrovio.Domain.Models
{
    /// <summary>
    /// Definition of a Field to use in Web UI and Validation
    /// </summary>
    public class Field
    {
        /// <summary>
        /// Name of the field, intended to match the model class property name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Caption to use for labeling the field in UI and throughout the application
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// A more detailed caption, if any is necessary. This prevents from having to submit multiple captions where .NET will look for Caption before using DescriptiveCaption
        /// </summary>
        public string DescriptiveCaption { get; set; }
        /// <summary>
        /// Validation regular expression to use when validating the field
        /// </summary>
        public string ValidationRegex { get; set; }
        /// <summary>
        /// Validation error message to the consumer when validation fails
        /// </summary>
        public string ValidationErrorText { get; set; }
        /// <summary>
        /// Default value of the field when the field is empty. Useful for setting DropDownList defaults
        /// </summary>
        public object Default { get; set; }
        /// <summary>
        /// Help text, similar to tooltips, the caption for the user when requesting detail information about the field value
        /// </summary>
        public string Help { get; set; }
        /// <summary>
        /// Read only functionality for UI elements
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Display format String.Format value
        /// </summary>
        public string DisplayFormat { get; set; }
        /// <summary>
        /// maximum allowable length
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// minimum allowable length
        /// </summary>
        public int MinLength { get; set; }

        /// <summary>
        /// Instantiate a new Field object
        /// </summary>
        public Field()
        {
        }
        /// <summary>
        /// Instantiate a new Field object
        /// </summary>
        /// <param name="validationRegex">regex</param>
        /// <param name="validationErrorText">error</param>
        /// <param name="caption">caption</param>
        /// <param name="defaultvalue">default value</param>
        /// <param name="help">help</param>
        /// <param name="readOnly">readonly</param>
        /// <param name="displayFormat">display format</param>
        public Field(string validationRegex, string validationErrorText, string caption, object defaultvalue, string help, bool readOnly, string displayFormat)
        {
            // Name, DescriptiveCaption, Length and MinLength are left at their defaults, so this
            // constructor gives a field with no length rules.
            this.Caption = caption;
            this.ValidationRegex = validationRegex;
            this.ValidationErrorText = validationErrorText;
            this.Default = defaultvalue;
            this.Help = help;
            this.ReadOnly  = readOnly;
            this.DisplayFormat = displayFormat;

        }
        /// <summary>
        /// Instantiate a new Field object
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="help"></param>
        public Field(string caption, string help)
        {
            // Name is left null, so this field cannot be passed to FieldValidation, which looks up
            // the property by Name, or added to FieldCollection.Add(Field).
            this.Caption = caption;
            this.ValidationRegex = "";
            this.ValidationErrorText = "";
            this.Default = null;
            this.Help = help;
            this.ReadOnly = false;
            this.DisplayFormat = "";
        }

        /// <summary>
        /// Instantiate a new Field object
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="validationRegex">regex</param>
        /// <param name="validationErrorText">errortext</param>
        /// <param name="caption">caption</param>
        /// <param name="descriptivecaption">descriptive caption</param>
        /// <param name="defaultvalue">default</param>
        /// <param name="help">help</param>
        /// <param name="readOnly">read only</param>
        /// <param name="displayFormat">format</param>
        /// <param name="length">max length</param>
        /// <param name="minLength">minimum length</param>
        public Field(string name, string validationRegex, string validationErrorText, string caption, string descriptivecaption, object defaultvalue, string help, bool readOnly, string displayFormat, int length, int minLength)
        {
            // Takes the same values as FieldFactory.Generate, but in a different parameter order.
            this.Name = name;
            this.Caption = caption;
            this.DescriptiveCaption = descriptivecaption;
            this.ValidationRegex = validationRegex;
            this.ValidationErrorText = validationErrorText;
            this.Default = defaultvalue;
            this.Help = help;
            this.ReadOnly = readOnly;
            this.DisplayFormat = displayFormat;
            this.Length = length;
            this.MinLength = minLength;

        }

    }
}
