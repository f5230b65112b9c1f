namespace Privobex.ProGet.Web
{
    /// <summary>
    /// How a field is edited in the UI.
    /// </summary>
    public enum FieldEditMode
    {
        Password
    }
}
