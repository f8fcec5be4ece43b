/*
 * Checks CompanyValidationRule over three inputs: "Acme" passes, " AB " fails because trimming
 * leaves two characters, and null fails. The error text stays the same whatever the outcome.
 */
using Valrovio.VisualFramework.Validation.ControlValidators;
using Xunit;

namespace Valrovio.Tests.VisualFramework
{
    public class CompanyValidationRuleTests
    {
        [Theory]
        [InlineData("Acme", true)]
        [InlineData(" AB ", false)]
        [InlineData(null, false)]
        public void CompanyNeedsThreeCharactersAfterTrimming(string company, bool valid)
        {
            CompanyValidationRule rule = new CompanyValidationRule();
            Assert.Equal(valid, rule.Validate(null, company));
            Assert.Equal("A proper Company Name is required", rule.ErrorText);
        }
    }
}
