// Stand-in for the host program's kernel and function services (DD.SysDev.Device and
// ArchitectureLayer.Architecture): the elements and internal services the host registered by
// name, and the call by which the host runs a service.
using System;
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture
{
    public interface IArchitectureElement
    {
    }
}

namespace DD.SysDev.Device
{
    // The elements the host registered, by id.
    public class ElementsProvider : Dictionary<string, object>
    {
        public T GetElement<T>(string id)
        {
            return (T)this[id];
        }
    }

    // The internal services the host registered, by name.
    public class ServicesManager : Dictionary<string, Action<object[]>>
    {
        public void ExecuteInternalService(string name, params object[] arguments)
        {
            this[name](arguments);
        }
    }

    public class Kernel
    {
        public ElementsProvider ElementsProvider { get; } = new ElementsProvider();

        public ServicesManager ServicesManager { get; } = new ServicesManager();
    }

    public abstract class FunctionService
    {
        protected Kernel kernel;

        public FunctionService(string serviceId, string functionModelId, ArchitectureLayer.Architecture.IArchitectureElement owner)
        {
        }

        // How the host runs the service with its kernel: BeforeRun, then ExecuteFunction, then
        // AfterRun, told whether the run was interrupted.
        public object[] Run(Kernel kernel, params object[] arguments)
        {
            this.kernel = kernel;
            bool done = BeforeRun(arguments) && ExecuteFunction();
            return AfterRun(!done, arguments);
        }

        public virtual bool BeforeRun(params object[] arguments)
        {
            return true;
        }

        protected abstract bool ExecuteFunction();

        public virtual object[] AfterRun(bool interrupted, params object[] arguments)
        {
            return arguments;
        }
    }
}
