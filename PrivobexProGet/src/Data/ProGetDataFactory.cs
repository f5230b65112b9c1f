/*
 * Data factory that stamps each instance with a user name taken from a static, replaceable
 * delegate, falling back to "SYSTEM".
 */
using System;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data
{
    public sealed class ProGetDataFactory : SqlServerDataFactory
    {
        private static Func<string> getUserName;

        static ProGetDataFactory()
        {
            SetGetUserNameDelegate(null);
        }

        public ProGetDataFactory()
        {
            // The delegate is called once here, so swapping it later affects only factories
            // created afterwards.
            this.UserName = getUserName();
        }

        public static void SetGetUserNameDelegate(Func<string> getUserName)
        {
            // Null restores the default, which the static constructor also installs.
            if (getUserName == null)
                ProGetDataFactory.getUserName = () => "SYSTEM";
            else
                ProGetDataFactory.getUserName = getUserName;
        }
    }
}
