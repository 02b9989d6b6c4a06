namespace DrameVo.Data.Enums;

/// <summary>
/// A kind of input document that a macro can be incompatible with.
/// </summary>
public enum InputDocumentType
{
    Word
}
