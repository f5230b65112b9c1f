/*
 * Base for timed, extensible executers; it pins Throttle to a private field that subclasses cannot
 * override.
 */
using Privobex.Schedule;

namespace Privobex.ProGet.Extensibility.Executers
{
    public abstract class ExecuterBase : SlimTimedExecuterBase, IExtensible
    {
        private int throttle;
        protected sealed override int Throttle
        {
            get { return this.throttle; }
        }
    }
}
