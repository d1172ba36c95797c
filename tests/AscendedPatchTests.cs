/*
 * Checks that a patch made from an original map and its modded copy turns a third copy of the
 * original into the modded map, whatever file the patch is saved over. It also checks that an
 * out-of-range record is rejected with both files closed afterwards, and that an empty path
 * changes nothing. Every test runs in its own temporary folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Ascension.Patches.File_Patches;
using Xunit;

namespace Ascension.Tests
{
    public class AscendedPatchTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly byte[] original = new byte[3 * 4096], modded = new byte[4 * 4096];

        public AscendedPatchTests()
        {
            // The fixed seed keeps the bytes the same on every run; the changes below are a single
            // bit at 100, a 16-byte run over 4088..4103 that straddles the 4096 boundary, a bit at
            // 9000, and a 4096-byte tail that only the modded map has.
            new Random(1).NextBytes(original);
            original.CopyTo(modded, 0);
            modded[100] ^= 1;
            for (int i = 4088; i < 4104; i++)
                modded[i] ^= 0xFF;
            modded[9000] ^= 1;
            for (int i = original.Length; i < modded.Length; i++)
                modded[i] = (byte)i;
            File.WriteAllBytes(In("original"), original);
            File.WriteAllBytes(In("map"), original);
            File.WriteAllBytes(In("modded"), modded);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string In(string name)
        {
            return Path.Combine(dir, name);
        }

        private void CreateAndApplyPatch()
        {
            AscendedPatch.CreatePatch(In("original"), In("modded"), In("patch"));
            AscendedPatch.ApplyPatchData(In("map"), In("patch"));
            Assert.Equal(modded, File.ReadAllBytes(In("map")));
        }

        [Fact]
        public void PatchTurnsACopyOfTheOriginalIntoTheModdedMap()
        {
            CreateAndApplyPatch();
        }

        [Fact]
        public void PatchSavedOverALongerFileLeavesNoOldTail()
        {
            // 100000 bytes is far longer than the patch written over it, so any leftover tail
            // would reach ApplyPatchData and make the map differ from modded.
            File.WriteAllBytes(In("patch"), Enumerable.Repeat((byte)0xFF, 100000).ToArray());
            CreateAndApplyPatch();
        }

        [Fact]
        public void RecordPastTheEndOfThePatchIsRejectedWithBothFilesClosed()
        {
            using (BinaryWriter patch = new BinaryWriter(File.Create(In("patch"))))
            {
                patch.Write(0);
                // The record's length of 100 is written in network byte order, but only 10 bytes
                // follow it.
                patch.Write(IPAddress.HostToNetworkOrder(100));
                patch.Write(new byte[10]);
            }

            Assert.Throws<InvalidDataException>(() => AscendedPatch.ApplyPatchData(In("map"), In("patch")));
            // FileShare.None fails with an IOException while any handle is still open, so these
            // two opens prove that both files were closed.
            File.Open(In("map"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            File.Open(In("patch"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void EmptyPathChangesNothing()
        {
            AscendedPatch.CreatePatch(In("original"), In("modded"), In("patch"));
            AscendedPatch.ApplyPatchData(In("map"), "");
            AscendedPatch.ApplyPatchData("", In("patch"));
            Assert.Equal(original, File.ReadAllBytes(In("map")));
        }
    }
}
