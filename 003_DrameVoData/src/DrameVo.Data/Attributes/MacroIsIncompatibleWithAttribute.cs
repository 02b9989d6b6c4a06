/*
 * Attribute listing input document types. The constructor drops repeats while keeping first-seen
 * order, so {A, B, A} is stored as [A, B].
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class MacroIsIncompatibleWithAttribute : Attribute
    {
        public MacroIsIncompatibleWithAttribute(InputDocumentType[] incompatibleDocumentTypes)
        {
            // A null array throws ArgumentNullException from Distinct before the property is set.
            IncompatibleDocumentTypes = incompatibleDocumentTypes.Distinct().ToList();
        }

        public List<InputDocumentType> IncompatibleDocumentTypes { get; }
    }
}
