// Stand-in for the host's device (DD.SysDev.Architecture) and its parameters manager
// (ParametersManager): named levels down to the attributes, which hold a value as a string.
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Attributes
{
    public interface IAttribute
    {
        string AsString();

        void ChangeFrom(object source, string value);
    }
}

namespace ParametersManager
{
    // One level (model, configuration, sub-configuration or parameter); a level is made the
    // first time it is named.
    public class ParametersLevel
    {
        private readonly Dictionary<string, ParametersLevel> levels = new Dictionary<string, ParametersLevel>();
        private readonly Dictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();

        public ParametersLevel GetModel(string name)
        {
            if (!levels.ContainsKey(name))
            {
                levels[name] = new ParametersLevel();
            }
            return levels[name];
        }

        public ParametersLevel GetConfiguration(string name)
        {
            return GetModel(name);
        }

        public ParametersLevel GetSubConfiguration(string name)
        {
            return GetModel(name);
        }

        public ParametersLevel GetParameter(string name)
        {
            return GetModel(name);
        }

        // Null where the parameter has no such attribute.
        public IAttribute GetAttribute(string name)
        {
            attributes.TryGetValue(name, out IAttribute attribute);
            return attribute;
        }

        public void AddAttribute(string name, string value)
        {
            attributes[name] = new StringAttribute { Value = value };
        }

        private class StringAttribute : IAttribute
        {
            public string Value;

            public string AsString()
            {
                return Value;
            }

            public void ChangeFrom(object source, string value)
            {
                Value = value;
            }
        }
    }
}

namespace DD.SysDev.Architecture
{
    public class SystemDeviceBrick : ArchitectureLayer.Architecture.IArchitectureElement
    {
        public global::ParametersManager.ParametersLevel ParametersManager { get; } = new global::ParametersManager.ParametersLevel();

        public bool ModeChangingBetweenStandardAndExpert { get; set; }

        public bool IsTopologyInitialized { get; private set; }

        // The stand-in has no device to lay out: the topology is applied at once.
        public void ApplyTopology(bool argument)
        {
            IsTopologyInitialized = true;
        }
    }
}
