using Ixdalor.Connect;

namespace Ixdalor.Tests.Connect;

public class DriveLetterInventoryTests
{
    [Fact]
    public void Reserved_letters_join_the_drive_mask_registry_names_and_dos_devices()
    {
        // Bits 2 (C) and 3 (D), plus a bit above Z that maps to no letter.
        var mask = (1u << 2) | (1u << 3) | (1u << 30);

        var reserved = DriveLetterInventory.ClassifyReserved(
            mask, ["z", "", "1odd", "C"], ["n"], ['q', '?']);

        Assert.Equal(new[] { 'C', 'D', 'N', 'Q', 'Z' }, reserved.Order());
    }

    [Fact]
    public void The_holder_is_the_most_specific_claim_and_only_our_own_is_no_conflict()
    {
        var network = DriveLetterInventory.ClassifyHolder(true, "NTFS", @"\\server\share", true, @"\??\C:\x");
        Assert.Equal(new DriveLetterHolder(DriveLetterHolderKind.NetworkMapping, @"\\server\share", false), network);

        var subst = DriveLetterInventory.ClassifyHolder(true, "NTFS", null, false, @"\??\C:\dir");
        Assert.Equal(new DriveLetterHolder(DriveLetterHolderKind.DosDeviceAssignment, @"C:\dir", false), subst);

        var ours = DriveLetterInventory.ClassifyHolder(true, "IxdalorConnect-FS", null, false, @"\Device\X");
        Assert.Equal(DriveLetterHolderKind.Volume, ours!.Kind);
        Assert.True(ours.IsIxdalor);

        var stale = DriveLetterInventory.ClassifyHolder(false, null, " ", true, null);
        Assert.Equal(new DriveLetterHolder(DriveLetterHolderKind.StaleAssignment, null, true), stale);

        Assert.Null(DriveLetterInventory.ClassifyHolder(false, null, null, false, null));

        Assert.Null(DriveLetterInventory.ConflictMessage("S:", null));
        Assert.Null(DriveLetterInventory.ConflictMessage("S:", ours));
        Assert.Equal("The S: drive is taken. Pick a different drive letter.",
            DriveLetterInventory.ConflictMessage("S:", network));
    }

    [Theory]
    [InlineData(@"\\127.0.0.1\ixdalor", true)]
    [InlineData(@" \\127.0.0.1\IXDALOR-12\ ", true)]
    [InlineData(@"\\127.0.0.1\ixdalor-", false)]
    [InlineData(@"\\127.0.0.1\ixdalor-x", false)]
    [InlineData(@"\\127.0.0.1\ixdalorfake", false)]
    [InlineData(@"\\nas\ixdalor", false)]
    public void Only_our_own_loopback_share_counts_as_ours(string remotePath, bool ours)
        => Assert.Equal(ours, DriveLetterInventory.IsIxdalorRemotePath(remotePath));
}
