/*
 * States, screens, opener kinds and entry kinds used by the link receive page.
 */
namespace Ixdalor.Features.ReceivePage;

public enum LinkEntryKind { Folder, Video, Audio, Image, File }

public enum LinkOpener { Settling, Anonymous, Account }

public enum ReceiveScreen { Download, FolderReview, SingleAssetReview }

public enum ReceiveState { Ready, Expired, ComputerOffline, Gone, PasswordRequired }
