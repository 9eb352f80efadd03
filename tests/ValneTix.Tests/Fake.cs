using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace ValneTix.Tests
{
    /// <summary>
    /// A stand-in for a view interface: each call is noted and answered by the handler given for
    /// its method name, or with the return type's default.
    /// </summary>
    class Fake<T> : RealProxy where T : class
    {
        public readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();
        public readonly List<string> Calls = new List<string>();

        public Fake() : base(typeof(T))
        {
        }

        public T View
        {
            get { return (T)GetTransparentProxy(); }
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            Calls.Add(method.Name);
            object[] args = call.Args;
            Func<object[], object> answer;
            object ret = Answers.TryGetValue(method.Name, out answer) ? answer(args) :
                         method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
            return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
