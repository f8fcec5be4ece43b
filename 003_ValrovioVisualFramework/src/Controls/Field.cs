/*
 * Holds the descriptive settings for one input field: its caption, a validation pattern with its
 * error message, a default value, help text, a read-only flag and a display format. Both
 * constructors fill every setting through the public properties, which only store and return their
 * backing fields, so nothing here checks, compiles or applies any value.
 */
namespace Valrovio.VisualFramework.Controls
{
    using System;

    public class Field
    {
        string caption;
        string validationRegex;
        string validationErrorText;
        object defaultValue;
        string help;
        bool readOnly;
        string displayFormat;

        /// <summary>
        /// Parameter order differs from the property order, with the validation pattern first and
        /// the caption third, and six of the seven are strings, so a positional call with swapped
        /// arguments still compiles.
        /// </summary>
        public Field(System.String ValidationRegex, System.String ValidationErrorText, System.String Caption, System.Object Default, System.String Help, System.Boolean ReadOnly, System.String DisplayFormat)
        {
            this.Caption = Caption;
            this.ValidationRegex = ValidationRegex;
            this.ValidationErrorText = ValidationErrorText;
            this.Default = Default;
            this.Help = Help;
            this.ReadOnly = ReadOnly;
            this.DisplayFormat = DisplayFormat;
        }

        /// <summary>
        /// Leaves the field editable, with no default value and empty strings for the pattern,
        /// error text and format.
        /// </summary>
        public Field(System.String Caption, System.String Help)
        {
            this.Caption = Caption;
            this.ValidationRegex = "";
            this.ValidationErrorText = "";
            this.Default = null;
            this.Help = Help;
            this.ReadOnly = false;
            this.DisplayFormat = "";
        }

        public System.String Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }
        /// <summary>
        /// Kept as plain text; an invalid pattern is accepted and stored as given.
        /// </summary>
        public System.String ValidationRegex
        {
            get { return this.validationRegex; }
            set { this.validationRegex = value; }
        }
        public System.String ValidationErrorText
        {
            get { return this.validationErrorText; }
            set { this.validationErrorText = value; }
        }
        /// <summary>
        /// Typed as object, so any value type is boxed here; it is null when the two-argument
        /// constructor is used.
        /// </summary>
        public System.Object Default
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }
        public System.String Help
        {
            get { return this.help; }
            set { this.help = value; }
        }
        public System.Boolean ReadOnly
        {
            get { return this.readOnly; }
            set { this.readOnly = value; }
        }
        public System.String DisplayFormat
        {
            get { return this.displayFormat; }
            set { this.displayFormat = value; }
        }
    }
}
