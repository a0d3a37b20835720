// STAND-IN for Ninject, which no registry here serves. It holds only what the program calls:
// a kernel that constructs the asked type and, in turn, its constructor arguments, and the module syntax that Bindings.cs uses.
using System.Reflection;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        T Get<T>();
    }

    public class StandardKernel : IKernel
    {
        public T Get<T>() => (T)Get(typeof(T));

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        private object Get(Type type)
        {
            ConstructorInfo constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault()
                ?? throw new InvalidOperationException($"{type} has no public constructor.");
            return constructor.Invoke(constructor.GetParameters().Select(parameter => Get(parameter.ParameterType)).ToArray());
        }
    }
}

namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        public abstract void Load();

        protected BindingSyntax<T> Bind<T>() => new();
    }

    public sealed class BindingSyntax<T>
    {
        public BindingSyntax<T> ToSelf() => this;

        public BindingSyntax<T> InSingletonScope() => this;

        public BindingSyntax<T> OnActivation(Action<T> action) => this;
    }
}
