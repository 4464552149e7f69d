using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Predefined reason for job failures. These codes don't cover all possible job failures! For now, they are used for
    /// errors reported by the peer and attributed to the local device, so that the UI can show a slightly more accurate
    /// reason for failure than "Failed".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum JobFailureReason
    {
        /// <summary>
        /// Source device is not connected to Ixdalor. This typically means the device is offline.
        /// </summary>
        SourceDeviceOffline,

        /// <summary>
        /// Destination device is not connected to Ixdalor. This typically means the device is offline.
        /// </summary>
        DestinationDeviceOffline,

        /// <summary>
        /// Source device is connected to Ixdalor, but can't be reached. This can happen with peer-to-peer connections.
        /// </summary>
        SourceDeviceUnreachable,

        /// <summary>
        /// Destination device is connected to Ixdalor, but can't be reached. This can happen with peer-to-peer
        /// connections.
        /// </summary>
        DestinationDeviceUnreachable,

        /// <summary>
        /// Source path doesn't exist. For uploads (source is a website), any specified source paths don't exist.
        /// </summary>
        SourcePathNotFound,

        /// <summary>
        /// Enumerating the specified source folder failed.
        /// </summary>
        EnumerationFailed,

        /// <summary>
        /// Source path appears to be invalid. For example, it has an incorrect data type (directories are expected, but
        /// file was specified).
        /// </summary>
        InvalidSourcePath,

        /// <summary>
        /// Target folder doesn't exist.
        /// </summary>
        DestinationPathNotFound,

        /// <summary>
        /// Transfer job doesn't have any work to do because no source paths still exist.
        /// </summary>
        NothingToTransfer,

        /// <summary>
        /// The relay connection test failed, typically on the RCP host.
        /// </summary>
        ConnectionTestFailed,

        /// <summary>
        /// User doesn't have enough quota to continue the job.
        /// </summary>
        QuotaUnavailable,

        /// <summary>
        /// Unable to create folders for target path.
        /// </summary>
        FolderPreCreateFailed,

        /// <summary>
        /// Job exceeded the data transfer limit.
        /// </summary>
        TransferLimitExceeded,

        /// <summary>
        /// An internal error.
        /// </summary>
        Internal,

        /// <summary>
        /// Target folder path appears to be invalid. For example, contains characters permitted by NTFS but not FAT32, a
        /// path element longer or shorter than allowed, or a zero-length path element.
        /// </summary>
        InvalidDestinationPath,

        /// <summary>
        /// User account doesn't have permissions to read files at the specified source path.
        /// </summary>
        SourcePermissionDenied,

        /// <summary>
        /// User account doesn't have permissions to write files to the specified destination path.
        /// </summary>
        DestinationPermissionDenied,

        /// <summary>
        /// One of the devices lost connection as the job was being handed off from desktop app to agent. This usually
        /// means that the app went offline while waiting for Ixdalor to respond to job create request, and agent wasn't
        /// notified about the job se we it never figured out it was orphaned.
        /// </summary>
        AgentHandoffFailed,

        /// <summary>
        /// Job expired, typically because it exceeded maximum allowed duration.
        /// </summary>
        Expired,

        /// <summary>
        /// Source device doesn't support local filesystem relay (e.g. browser or upload page source).
        /// </summary>
        SourceUnsupported,

        /// <summary>
        /// Job exceeded the relay data transfer limit.
        /// </summary>
        RelayTransferLimitExceeded,

        /// <summary>
        /// Destination drive is out of free space.
        /// </summary>
        DestinationOutOfSpace,

        /// <summary>
        /// The relay stream to the destination was lost before a FIN was observed.
        /// </summary>
        ConnectionLost,

        /// <summary>
        /// Destination device privacy level is too restrictive to accept this job. Fined-grained controls (e.g. no
        /// browser-initiated uploads, upload size limits, checksum required) are enforced device-side and reported
        /// here.
        /// </summary>
        DestinationPrivacyBlocked,

        /// <summary>
        /// Destination file is locked by another process (NTFS sharing violation). The agent should retry after a
        /// delay; happens when a destination app such as Media Composer or Premiere holds the file open while the
        /// relay is reading or writing it.
        /// </summary>
        FileInUse,

        /// <summary>
        /// Destination-side verification hash did not match the source hash. The in-progress file was deleted (the
        /// agent doesn't clean up partial files on relay failures); the resulting per-file JOB_LOG entry is the
        /// failure signal.
        /// </summary>
        IntegrityMismatch,

        /// <summary>
        /// Browser originated upload exceeded the 10 minute browser relay transfer cap. The agent receiver badges
        /// this on filename rows that the app currently reports as Paused; the app still reports the job as failed
        /// through the SDK close transition.
        /// </summary>
        BrowserUploadLimitExceeded,
    }
}
