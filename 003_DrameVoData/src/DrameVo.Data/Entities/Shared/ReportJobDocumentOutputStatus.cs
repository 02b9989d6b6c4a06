namespace DrameVo.Data;

/// <summary>
/// Records the per-format document generation status of a single Report Job output.
/// Serialized as JSON and stored in <see cref="ReportJob.OutputDocumentStatusJson" />.
/// </summary>
public class ReportJobDocumentOutputStatus
{
	/// <summary>
	/// Indicates whether the generation of the DOCX output succeeded.
	/// </summary>
	public bool DocxOutputSucceeded { get; set; }

	/// <summary>
	/// Indicates whether the generation of the PDF output succeeded.
	/// </summary>
	public bool PdfOutputSucceeded { get; set; }

	/// <summary>
	/// Indicates whether the generation of the HTML output succeeded.
	/// </summary>
	public bool HtmlOutputSucceeded { get; set; }

	/// <summary>
	/// Indicates whether the generation of the XLSX output succeeded.
	/// </summary>
	public bool XlsxOutputSucceeded { get; set; }

	/// <summary>
	/// Indicates whether the generation of the PPTX output succeeded.
	/// </summary>
	public bool PptxOutputSucceeded { get; set; }
}
