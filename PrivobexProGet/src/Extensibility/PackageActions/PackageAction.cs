using System;
using System.Threading.Tasks;
using Privobex.Diagnostics;

namespace Privobex.ProGet.Extensibility.PackageActions
{
    /// <summary>
    /// Abstract base class for a component that performs an action on a individual package, such as automatically publishing.
    /// </summary>
    public abstract class PackageAction : ILogger
    {
        /// <summary>
        /// Occurs when a log message is logged.
        /// </summary>
        public event EventHandler<LogMessageEventArgs> MessageLogged;

        /// <summary>
        /// Gets a value indicating whether this package action is a long running action (such as a CI action)
        /// or an action that must be immediate (such as a policy action).
        /// </summary>
        public virtual bool IsLongRunning => true;

        /// <summary>
        /// Gets the <see cref="SecuredTask"/> required to execute this package action, or null if none is required.
        /// </summary>
        public virtual SecuredTask? RequiredTask => null;

        /// <summary>
        /// When overridden, performs the package action.
        /// </summary>
        /// <param name="context">Context in which the package action is operating.</param>
        /// <returns>A task that completes when the package action is finished.</returns>
        public abstract Task PerformAsync(IPackageActionContext context);
        /// <summary>
        /// When overridden, returns a value indicating whether the action can be performed in the given context.
        /// When false, the action should exit without performing the main task.
        /// </summary>
        /// <param name="context">Context in which the package action is operating.</param>
        /// <returns><c>true</c> if the package action can be performed; otherwise <c>false</c>.</returns>
        public virtual Task<bool> CanPerformAsync(IPackageActionContext context) => Task.FromResult(true);
        
        /// <summary>
        /// Logs a message by raising the <see cref="MessageLogged"/> event.
        /// </summary>
        /// <param name="logLevel">Level of the message.</param>
        /// <param name="message">Text of the message.</param>
        public void Log(MessageLevel logLevel, string message) => this.OnMessageLogged(new LogMessageEventArgs(logLevel, message));

        /// <summary>
        /// Raises the <see cref="MessageLogged"/> event.
        /// </summary>
        /// <param name="e"><see cref="LogMessageEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMessageLogged(LogMessageEventArgs e) => this.MessageLogged?.Invoke(this, e);
    }
}
