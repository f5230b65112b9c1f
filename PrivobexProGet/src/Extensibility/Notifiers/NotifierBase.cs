using System;
using System.Collections.Generic;
using Privobex.ProGet.Data;

namespace Privobex.ProGet.Extensibility.Notifiers
{
    /// <summary>
    /// Provides a base notifier implementation.
    /// </summary>
    public abstract class NotifierBase : IExtensible
    {
        /// <summary>
        /// Gets a list of event types this notifier is capable of handling.
        /// </summary>
        public abstract IEnumerable<string> EventTypeCodes { get; }

        /// <summary>
        /// Raised when an event occurs.
        /// </summary>
        /// <param name="eventOccurence">Metadata that describes the event and its context.</param>
        public abstract void EventOccured(EventOccurence eventOccurence);

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents the current class.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents the current class.
        /// </returns>
        public abstract override string ToString();
    }
}
