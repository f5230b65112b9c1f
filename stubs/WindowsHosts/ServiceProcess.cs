/*
 * Stand-in for the Windows service manager (System.ServiceProcess.ServiceController), which Mono
 * does not implement. The one service on this machine is the Windows Installer ("msiserver", served
 * by the libmsi.so stand-in), running and accepting shutdown; any other name is not found, as
 * ServiceController reports it.
 */
namespace System.ServiceProcess
{
    public class ServiceController : IDisposable
    {
        private readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
        }

        public bool CanShutdown
        {
            get
            {
                if (!string.Equals(this.name, "msiserver", StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException("Cannot open " + this.name + " service on computer '.'.");

                return true;
            }
        }

        public void Dispose()
        {
        }
    }
}
