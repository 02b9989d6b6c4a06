/*
 * Gives file-name-based lookups for embedding Office files as OLE objects: a program identifier, a
 * MIME type and a base64 PNG icon. It can also draw a text label onto that icon. Every lookup goes
 * by the upper-cased extension, so "a.docx" and "A.DOCX" behave alike. Unrecognised extensions
 * fall back to "Package", the generic oleObject MIME type and an unknown-file icon. The fixed icon
 * sizes and variable-name prefixes are kept here as constants.
 */
using System;
using System.IO;
using System.Linq;
using DrameVo.ImageProcessing;

namespace DrameVo.Data.Helpers;

public static class XmlEmbedHelper
{
    /// <summary>
    /// The long and int pairs hold the same EMU numbers; at 9525 EMU per pixel they come to about
    /// 40 × 81 pixels.
    /// </summary>
    public static readonly long   PowerPointEmbeddedIconWidthEmuInt64    = 381105;
    public static readonly long   PowerPointEmbeddedIconHeightEmuInt64   = 771628;
    public static readonly int    PowerPointEmbeddedIconWidthEmuInt32    = 381105;
    public static readonly int    PowerPointEmbeddedIconHeightEmuInt32   = 771628;
    public static readonly float  IconHeightPx                           = 115;
    public static readonly float  IconWidthPx                            = 140;
    public static readonly string XlsxEmbedInWordInternalVariablePrefix  = "XLSX_Embed_Internal_Variable_";
    public static readonly string XlsxEmbedInPowerPointInternalVariablePrefix  = "XLSX_Embed_PowerPoint_Internal_Variable_";
    public static readonly string DocxMime                               = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
    public static readonly string XlsxMime                               = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
    public static readonly string PptxMime                               = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
    public static readonly string OleObjectMime                          = "application/vnd.openxmlformats-officedocument.oleObject";

    public static string GetProgId(string filename)
    {
        ArgumentException.ThrowIfNullOrEmpty(filename);

        // A name without an extension gives an empty string and so falls to "Package";
        // "report.docx" gives "Word.Document.12".
        return Path.GetExtension(filename.ToUpperInvariant()) switch
               {
                   ".DOCX"  => "Word.Document.12",
                   ".PPTX"  => "PowerPoint.Show.12",
                   ".XLSX"  => "Excel.Sheet.12",
                   _        => "Package"
               };
    }

    public static string UpdatedIconWithText(string filename, string iconText)
    {
        var icon = Base64Icon(filename);

        if (string.IsNullOrWhiteSpace(iconText))
        {
            // A blank label falls back to the part after the last '/', so "files/a.xlsx" is
            // labelled "a.xlsx"; backslashes are not split.
            iconText = filename.Split('/')
                               .LastOrDefault() ?? filename;
        }

        return ImageUtilities.LabelImageBase64(icon, iconText, EmbeddedFontFace.Calibri, 12);
    }

    public static string FileMime(string filename)
    {
        ArgumentException.ThrowIfNullOrEmpty(filename);

        // Uses the same extension mapping as GetProgId, with the generic oleObject type as the
        // fallback.
        return Path.GetExtension(filename.ToUpperInvariant()) switch
               {
                   ".DOCX"  => DocxMime,
                   ".PPTX"  => PptxMime,
                   ".XLSX"  => XlsxMime,
                   _        => OleObjectMime
               };
    }

    /// <summary>
    /// Unlike GetProgId and FileMime, this also recognises .TXT and .ZIP, which get their own icons
    /// while those methods still report the generic values.
    /// </summary>
    private static string Base64Icon(string filename)
    {
        return Path.GetExtension(filename.ToUpperInvariant()) switch
               {
                   ".DOCX"  => Base64Icons.WordIconPngBase64,
                   ".PPTX"  => Base64Icons.PowerPointIconPngBase64,
                   ".TXT"   => Base64Icons.TextIconPngBase64,
                   ".XLSX"  => Base64Icons.ExcelIconPngBase64,
                   ".ZIP"   => Base64Icons.ZipIconPngBase64,
                   _        => Base64Icons.UnknownPngBase64
               };
    }
}
