using System.Data;

namespace DrameVo.Data;

/// <summary>
/// Describes a conversion of a Document from a file of one type to a file of a different type.
/// </summary>
public class DocumentConversionJobSpecification
{
	/// <summary>
	/// The Path and filename of the object to Convert.
	/// </summary>
	public required string InputPath { get; set; }

	/// <summary>
	/// The Path and filename of the Converted object.
	/// </summary>
	public required string OutputPath { get; set; }

	/// <summary>
	/// Exception Thrown if SaveAsType is invalid or part of OutputPath is invalid
	/// </summary>
	public required SaveAsType SaveAsType { get; set; }

	/// <summary>
	/// Throws an exception if inputs are invalid.
	/// </summary>
	/// <exception cref="DataException"></exception>
	public void Validate()
	{
		// Required only forces these to be assigned at creation, and null can still be given, so
		// they are checked here.
		if (InputPath == null)
		{
			throw new DataException($"DocumentConversionJob cannot have a null InputPath");
		}

		if (OutputPath == null)
		{
			throw new DataException($"DocumentConversionJob cannot have a null OutputPath");
		}

		// Only Docx, Html and Pdf pass. Any other member, or an undefined value cast to
		// SaveAsType, throws.
		switch (SaveAsType)
		{
			case SaveAsType.Docx:
			case SaveAsType.Html:
			case SaveAsType.Pdf:
				break;
			default:
				{
					throw new DataException($"DocumentConversionJob has invalid SaveAsType {SaveAsType}");
				}
		}

		// Also catches an empty or whitespace path. Only the input file must exist; OutputPath is
		// checked for null alone.
		if (string.IsNullOrWhiteSpace(InputPath) || new FileInfo(InputPath).Exists == false)
		{
			throw new DataException($"DocumentConversionJob input path '{InputPath}' file does not exist.");
		}
	}
}
