/*
 * Link types and status, plus a list filter that adds All to the three types.
 */
namespace Ixdalor.Features.UploadLinks;

public enum LinkFilter { All, Upload, Download, Review }

public enum LinkSettingsSwitchKey { Comment, Download, Upload, RequireFolderName, KeepFolderStructure }

public enum LinkType { Upload, Download, Review }

public enum UploadLinkStatus { Active, Offline, Expired }
