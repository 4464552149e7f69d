/*
 * Roles an invite can grant, with Owner first and Viewer last.
 */
namespace Ixdalor.Features.Invites;

public enum InviteRole { Owner, Admin, Editor, Downloader, Viewer }
