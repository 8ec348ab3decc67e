// Stand-in for the FMOD audio engine's scripting API (FMODUnity, FMOD.Studio): an event instance keeps
// the value set on each of its parameters, readable back, and whether it plays and is released; no
// sound is made.
using System;
using System.Collections.Generic;
using FMOD.Studio;

namespace FMODUnity
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EventRefAttribute : Attribute
    {
    }

    public static class RuntimeManager
    {
        public static EventInstance CreateInstance(string path) => new EventInstance(path);
    }
}

namespace FMOD.Studio
{
    public class EventInstance
    {
        public readonly string path;
        internal readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public EventInstance(string path) => this.path = path;

        public void getParameter(string name, out ParameterInstance instance) => instance = new ParameterInstance(this, name);

        /// <summary>The stand-in's own: whether the event would be heard, and whether it was handed back.</summary>
        public bool playing { get; private set; }
        public bool released { get; private set; }

        public void start() => playing = true;

        public void stop(STOP_MODE mode) => playing = false;

        public void release() => released = true;
    }

    public enum STOP_MODE { ALLOWFADEOUT }

    public struct ParameterInstance
    {
        readonly EventInstance owner;
        readonly string name;

        internal ParameterInstance(EventInstance owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public void setValue(float value) => owner.values[name] = value;

        public float getValue() => owner.values.TryGetValue(name, out float value) ? value : 0f;
    }
}
