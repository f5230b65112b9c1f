/*
 * Marks a property, at most once, with a FieldEditMode value that the attribute's EditMode
 * property exposes.
 */
using System;

namespace Privobex.ProGet.Web
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class FieldEditModeAttribute : Attribute
    {
        public FieldEditModeAttribute(FieldEditMode fieldEditMode)
        {
            this.EditMode = fieldEditMode;
        }

        public FieldEditMode EditMode { get; }
    }
}
