#region Using Directives

using System;
using System.Collections.Generic;
using Valrovio.Domain.Models;
using System.Reflection;
using System.Text.RegularExpressions;

#endregion

namespace Valrovio.Domain.Validation
        
{
    /// <summary>
    /// Functionality to validate objects based on an implementation of the BusinessValidation.
    /// </summary>
    public class FieldValidation
    {
        /// <summary>
        /// Validate the passed model using the list of Field (s)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static List<brokenbusinessrule> ValidateModels(List<Field> fields, object model)
        {
            // Null formats select the built-in messages in the overload below.
            return ValidateModels(fields, model, null, null, null);
        }

        /// <summary>
        /// Each field yields at most one broken rule; checks stop at the first length failure, and
        /// the pattern is tested only after the length checks pass.
        /// </summary>
        public static List<brokenbusinessrule> ValidateModels(List<Field> fields, object model, string requiredFieldMissingMessageFormat, string exceededMaximumLengthMessageFormat, string lessThanMinimimLengthMessageFormat)
        {
            //If the user has not provided their own behavior or the default behavior for when a {0}
            //is missing use the require field missing behavior

            if (exceededMaximumLengthMessageFormat == null)
            {
                // {0} is the caption and {1} the limit, so a custom format may use either
                // placeholder; for Length 10 this reads "Must be <= 10 character(s).".
                exceededMaximumLengthMessageFormat = "Must be <= {1} character(s).";
            }

            if (lessThanMinimimLengthMessageFormat == null)
            {
                lessThanMinimimLengthMessageFormat = "Must be >= {1} character(s).";
            }

            // The default required message has no placeholders, so the caption passed to
            // String.Format is ignored.
            if (requiredFieldMissingMessageFormat == null)
            {
                requiredFieldMissingMessageFormat = "Required";
            }

            List<brokenbusinessrule> returnval = new List<brokenbusinessrule>();

            // A null fields list throws here, and a field whose Name has no matching public
            // property makes GetProperty return null, which throws on GetValue.
            foreach (Field field in fields)
            {

                //Find the given model defition in the fields
                string modelvalue = Convert.ToString(model.GetType().GetProperty(field.Name).GetValue(model, null));

                //Check the length of the field value to make sure it is not empty if a required field, and that it is
                //at least the minimum length or less than the maximim
                if (field.MinLength > 0)
                {
                    // Null and empty values both count as missing, since Convert.ToString turns a
                    // null property into an empty string.
                    if (string.IsNullOrEmpty(modelvalue))
                    {
                        returnval.Add(new brokenbusinessrule(field.Name, String.Format(requiredFieldMissingMessageFormat, field.Caption)));
                        continue;
                    }

                    // The maximum is only checked when MinLength > 0; a field with MinLength 0 is
                    // never length-limited, and Length 0 with MinLength 1 rejects every value.
                    if (modelvalue.Length > field.Length)
                    {
                        returnval.Add(new brokenbusinessrule(field.Name, String.Format(exceededMaximumLengthMessageFormat, field.Caption, field.Length)));
                        continue;
                    }

                    if (modelvalue.Length < field.MinLength)
                    {
                        returnval.Add(new brokenbusinessrule(field.Name, String.Format(lessThanMinimimLengthMessageFormat, field.Caption, field.MinLength)));
                        continue;
                    }
                }

                // Empty values skip the pattern, so an optional field may be left blank even when
                // it has a regex.
                if (!string.IsNullOrEmpty(field.ValidationRegex))
                {
                    //Test the regular expression 
                    if ((!string.IsNullOrEmpty(modelvalue)))
                    {

                        // Regex.Match finds a match anywhere in the value unless the pattern is
                        // anchored with ^ and $; Singleline lets . also match newlines.
                        Match match = Regex.Match(modelvalue, field.ValidationRegex, RegexOptions.Singleline);

                        if (!match.Success)
                        {
                            // ValidationErrorText is a format string with {0} as caption and {1}
                            // as MinLength; braces meant literally must be doubled or
                            // String.Format throws.
                            returnval.Add(new brokenbusinessrule(field.Name, string.Format(field.ValidationErrorText, field.Caption, field.MinLength)));
                        }
                    }
                }

            }

            return returnval;

        }

    }
}
