/*
 * Attribute whose IconClass prefixes the given class with "fa-fw ", so "fa-folder" becomes "fa-fw
 * fa-folder".
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class TreeIconAttribute : Attribute
    {
        public TreeIconAttribute(string iconClass)
        {
            IconClass = "fa-fw " + iconClass;
        }

        public string IconClass { get; }
    }
}
