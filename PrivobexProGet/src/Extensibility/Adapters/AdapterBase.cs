/*
 * Adapters turn one object into another. Code holding the non-generic base calls AdaptInternal
 * with an object, and the generic subclass casts it to TIn and passes it to the typed Adapt.
 */
namespace Privobex.ProGet.Extensibility.Adapters
{
    /// <summary>
    /// Base class for HTTP adapters. If no input and output types are needed, use this class.
    /// For inputs and outputs, use AdapterBase(of TIn, TOut).
    /// </summary>
    public abstract class AdapterBase : IExtensible
    {
        /// <summary>
        /// Internal, so only types in this assembly can derive from this class directly.
        /// </summary>
        internal AdapterBase()
        {
        }

        internal abstract object AdaptInternal(object obj);
    }

    /// <summary>
    /// Base class for HTTP adapters that have in/out parameters.
    /// </summary>
    /// <typeparam name="TIn">Custom input type, if necessary.</typeparam>
    /// <typeparam name="TOut">Custom output type, if necessary.</typeparam>
    public abstract class AdapterBase<TIn, TOut> : AdapterBase
    {
        internal AdapterBase()
        {
        }

        public abstract TOut Adapt(TIn item);
        internal override object AdaptInternal(object obj)
        {
            // An argument that is not a TIn throws InvalidCastException here.
            return this.Adapt((TIn)obj);
        }
    }
}
