using System.Reflection;

namespace Valrovio.RuntimeCompilation
{
    /// <summary>
    /// A compiled virtual method, bound to an instance of its class.
    /// </summary>
    public class MethodResults
    {
        private object m_Instance;
        private MethodInfo m_Method;

        public MethodResults(object instance, MethodInfo method)
        {
            m_Instance = instance;
            m_Method = method;
        }

        public object Invoke(object[] parameters)
        {
            return m_Method.Invoke(m_Instance, parameters);
        }
    }
}
