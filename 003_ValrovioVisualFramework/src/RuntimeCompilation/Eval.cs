using System;
using System.CodeDom.Compiler;
using System.Reflection;

namespace Valrovio.RuntimeCompilation
{
    /// <summary>
    /// Compiles a method's code in memory and returns it ready to invoke.
    /// </summary>
    public static class Eval
    {
        private const string ClassName = "VirtualMethodClass";

        /// <summary>
        /// Compiles <paramref name="code"/> and binds <paramref name="methodName"/> on a new instance.
        /// Without isInterface the code is one method that the language wraps in a class; with it
        /// the code is already a whole class (for instance one implementing an interface) and the
        /// method is looked up on its first public type.
        /// </summary>
        /// <exception cref="CompilationException">The code has compile errors.</exception>
        public static MethodResults CreateVirtualMethod(ICodeCompiler compiler, string code, string methodName, Language language, bool isInterface, string[] referencedAssemblies)
        {
            CompilerParameters parameters = new CompilerParameters(referencedAssemblies);
            parameters.GenerateInMemory = true;
            parameters.GenerateExecutable = false;

            string source = isInterface ? code : language.WrapMethod(code, ClassName);
            CompilerResults results = compiler.CompileAssemblyFromSource(parameters, source);
            if (results.Errors.HasErrors)
                throw new CompilationException(results.Errors);

            Type type = isInterface ? results.CompiledAssembly.GetExportedTypes()[0] : results.CompiledAssembly.GetType(ClassName);
            return new MethodResults(Activator.CreateInstance(type), type.GetMethod(methodName));
        }
    }
}
