namespace Privobex.ProGet.Extensibility.Adapters
{
    /// <summary>
    /// Provides a base class that is used to communicate with the ProGet interface
    /// when adapters are queried.
    /// </summary>
    /// <remarks>This class has no public members, as all methods and properties are internal to ProGet. It must be implemented by any
    /// editions of ProGet that wish to support Adapters.</remarks>
    public abstract class AdapterContextBase
    {
        protected AdapterContextBase()
        {
        }
    }
}
