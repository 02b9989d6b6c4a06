/*
 * Kinds of folder, numbered 1 to 8, with 0 for Unknown.
 */
namespace DrameVo.Data;

public enum FolderType
{
	Unknown = 0,
	Tenant = 1,
	Library = 2,
	User = 3,
	Users = 4,
	SharePoint = 5,
	Sftp = 6,
	Git = 7,
	AzureBlobStorage = 8,
}
