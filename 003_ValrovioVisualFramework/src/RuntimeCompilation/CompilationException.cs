using System;
using System.CodeDom.Compiler;

namespace Valrovio.RuntimeCompilation
{
    /// <summary>
    /// Thrown when the code of a virtual method does not compile; Errors holds the compiler's errors.
    /// </summary>
    public class CompilationException : Exception
    {
        private CompilerErrorCollection m_Errors;

        public CompilationException(CompilerErrorCollection errors)
            : base("The code did not compile.")
        {
            m_Errors = errors;
        }

        public CompilerErrorCollection Errors { get { return m_Errors; } }
    }
}
