/*
 * Gives the program a single database context type that runs on SQL Server under Windows and on
 * PostgreSQL elsewhere. It does this by wrapping a platform-specific context and forwarding
 * connection and command creation to it. The wrapper is built once in the constructor, with its
 * type chosen by PrivobexLib.IsWindows and its user name taken from a static delegate.
 * SetGetUserNameDelegate must therefore run before any context is created for the name to apply.
 * Disposing the outer context also disposes the wrapper.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.Postgres;

namespace Privobex.ProGet.Data
{
	[Undisclosed]
	public class ProGetDatabaseContext : DatabaseContext
	{
		/// <summary>
		/// The explicit IWrappedContext members let the outer context reach this context's
		/// CreateConnection, CreateConnectionAsync and CreateCommand through the interface.
		/// </summary>
		private sealed class WrappedSqlContext : SqlServerDatabaseContext, IWrappedContext
		{
			public WrappedSqlContext(string userName) : base()
			{
				this.UserName = userName;
			}
			public WrappedSqlContext(string userName, bool keepConnection) : base(keepConnection)
			{
				this.UserName = userName;
			}
			System.Data.Common.DbConnection IWrappedContext.CreateConnection()
			{
				return this.CreateConnection();
			}
			Task<System.Data.Common.DbConnection> IWrappedContext.CreateConnectionAsync()
			{
				return this.CreateConnectionAsync();
			}
			System.Data.Common.DbCommand IWrappedContext.CreateCommand(string storedProcName, Privobex.Data.GenericDbParameter[] parameters)
			{
				return this.CreateCommand(storedProcName, parameters);
			}
		}
		/// <summary>
		/// Same forwarding as WrappedSqlContext, over the PostgreSQL context.
		/// </summary>
		private sealed class WrappedPostgresContext : Privobex.Postgres.PostgresDatabaseContext, IWrappedContext
		{
			public WrappedPostgresContext(string userName) :base()
			{
				this.UserName = userName;
			}
			public WrappedPostgresContext(string userName, bool keepConnection) : base(keepConnection)
			{
				this.UserName = userName;
			}
			System.Data.Common.DbConnection IWrappedContext.CreateConnection()
			{
				return this.CreateConnection();
			}
			Task<System.Data.Common.DbConnection> IWrappedContext.CreateConnectionAsync()
			{
				return this.CreateConnectionAsync();
			}
			System.Data.Common.DbCommand IWrappedContext.CreateCommand(string storedProcName, Privobex.Data.GenericDbParameter[] parameters)
			{
				return this.CreateCommand(storedProcName, parameters);
			}
		}

		private interface IWrappedContext : IDisposable
		{
			System.Data.Common.DbConnection CreateConnection();
			Task<System.Data.Common.DbConnection> CreateConnectionAsync();
			System.Data.Common.DbCommand CreateCommand(string storedProcName, Privobex.Data.GenericDbParameter[] parameters);
		}

		private IWrappedContext wrapped;
		/// <summary>
		/// Shared by every instance and invoked only while a context is being constructed. If it
		/// was never set, the wrapper is given a null user name.
		/// </summary>
		private static Func<string> GetUserName;

		public ProGetDatabaseContext() : this(true)
		{
		}
		public ProGetDatabaseContext(bool keepConnection) : base(keepConnection)
		{	
			// The base class and the wrapper both receive the same keepConnection flag.
			this.wrapped = CreateWrappedContext(keepConnection);
		}
		
		public static void SetGetUserNameDelegate(Func<string> getUserName)
		{
			GetUserName = getUserName;
		}

		protected sealed override DbConnection CreateConnection()
		{
			return this.wrapped.CreateConnection();
		}
		protected sealed override Task<DbConnection> CreateConnectionAsync()
		{
			return this.wrapped.CreateConnectionAsync();
		}
		protected sealed override DbCommand CreateCommand(string storedProcName, GenericDbParameter[] parameters)
		{
			return this.wrapped.CreateCommand(storedProcName, parameters);
		}
		/// <summary>
		/// The wrapper is released only on an explicit dispose; the base cleanup runs after it in
		/// both cases.
		/// </summary>
		protected sealed override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.wrapped.Dispose();
			}
			base.Dispose(disposing);
		}

		private static IWrappedContext CreateWrappedContext(bool keepConnection)
		{
			if (PrivobexLib.IsWindows)
			{
				return new WrappedSqlContext(GetUserName?.Invoke(), keepConnection);
			}
			else
			{
				return new WrappedPostgresContext(GetUserName?.Invoke(), keepConnection);
			}
		}
	}
}
