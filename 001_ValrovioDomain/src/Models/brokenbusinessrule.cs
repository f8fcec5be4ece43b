/*
 * Holds one validation failure: the name of the property it concerns and the rule message. The
 * constructor sets both, and either can be rewritten later.
 */
namespace Valrovio.Domain.Models
{
    public class brokenbusinessrule
    {
        private string _property;
        private string _rule;

        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

        public string Rule
        {
            get { return _rule; }
            set { _rule = value; }
        }

        public brokenbusinessrule(string property, string rule)
        {
            _property = property;
            _rule = rule;
        }
    }
}
