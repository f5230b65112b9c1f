/*
 * Extension that runs Configuration_GetValue and returns the row's Value_Text, or null when no row
 * comes back.
 */
namespace Privobex.ProGet.Data
{
    public static class Shims
    {
        public static string Value(this StoredProcedures.Configuration_GetValue configuration_GetValue)
        {
            Tables.Configuration configuration = configuration_GetValue.Execute();
            if (configuration == null)
                return null;

            return configuration.Value_Text;
        }
    }
}
