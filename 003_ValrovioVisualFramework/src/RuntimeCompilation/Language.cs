namespace Valrovio.RuntimeCompilation
{
    /// <summary>
    /// Source language of a virtual method: wraps the method's code in a compilable unit.
    /// </summary>
    public abstract class Language
    {
        /// <summary>
        /// A compilation unit declaring public class <paramref name="className"/> with the code as its member.
        /// </summary>
        public abstract string WrapMethod(string code, string className);
    }

    public class CSharpLanguage : Language
    {
        public override string WrapMethod(string code, string className)
        {
            return "using System;\n\npublic class " + className + "\n{\n" + code + "\n}\n";
        }
    }
}
