// Stand-in for the framework's Privobex.Schedule.SlimTimedExecuterBase: base of executers that run
// on a timer, each giving the number of seconds between runs.
namespace Privobex.Schedule
{
    public abstract class SlimTimedExecuterBase
    {
        /// <summary>
        /// Gets the number of seconds between runs.
        /// </summary>
        protected abstract int Throttle { get; }
    }
}
