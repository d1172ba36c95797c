/*
 * Creates and applies binary patches for map files. CreatePatch compares an original and a
 * modified file in 4096-byte blocks, one 4-byte word at a time, and writes each run of differing
 * words as a record holding an Int32 offset, an Int32 byte count and the modified bytes.
 * ApplyPatchData reads those records in order and overwrites the original file in place at each
 * offset. The headers are big-endian in both directions.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using HaloReach3d.IO;

namespace Ascension.Patches.File_Patches
{
    public abstract class AscendedPatch
    {
        static public void ApplyPatchData(string originalMap, string patchPath)
        {
            // If either path is empty, nothing is read or written.
            if (patchPath == "" | originalMap == "")
                return;

            BinaryReader PatchData = new BinaryReader(new FileStream(patchPath, FileMode.Open, FileAccess.Read));
            // Original starts as null so that the finally block can still close the patch reader
            // if opening the map throws.
            BinaryWriter Original = null;

            try
            {
                Original = new BinaryWriter(new FileStream(originalMap, FileMode.Open, FileAccess.Write));
                // Records are read until the patch stream ends. A header cut short makes ReadInt32
                // throw.
                while (PatchData.BaseStream.Position != PatchData.BaseStream.Length)
                {
                    // NetworkToHostOrder turns the big-endian header into a host value, so the
                    // bytes 00 00 10 00 give offset 4096.
                    int Offset = IPAddress.NetworkToHostOrder(PatchData.ReadInt32());
                    int DataSize = IPAddress.NetworkToHostOrder(PatchData.ReadInt32());

                    // Negative values, or a payload longer than the rest of the patch file, stop
                    // the apply with an exception. Any records already written stay written.
                    if (Offset < 0 || DataSize < 0 || DataSize > PatchData.BaseStream.Length - PatchData.BaseStream.Position)
                        throw new InvalidDataException("The patch file contains an invalid entry.");

                    // Writing at an offset beyond the current end of the file makes the file
                    // longer.
                    Original.BaseStream.Position = Offset;
                    Original.Write(PatchData.ReadBytes(DataSize));
                }
            }
            finally
            {
                PatchData.Close();
                Original?.Close();
            }
        }

        static public void CreatePatch(string Orig, string ModdedMap, string PatchLocation)
        {
            // All three files are opened with EndianType.BigEndian, the byte order ApplyPatchData
            // expects when it converts the headers.
            EndianIO PatchOut = new EndianIO(PatchLocation, EndianType.BigEndian);
            EndianIO Modded = new EndianIO(ModdedMap, EndianType.BigEndian);
            EndianIO RawMap = new EndianIO(Orig, EndianType.BigEndian);

            try
            {
                RawMap.Open();
                PatchOut.Open();
                // Truncating the patch file first stops records from an earlier patch from
                // remaining after the new ones.
                PatchOut.Stream.SetLength(0);
                Modded.Open();

                int bufferSize = 4096;
                // Only the length of the modified file sets how many bytes are compared.
                int size = (int)Modded.Stream.Length;

                byte[] buffer1 = new byte[bufferSize];
                byte[] buffer2 = new byte[bufferSize];
                byte[] diffBuffer = new byte[bufferSize];

                RawMap.In.BaseStream.Position = 0;
                Modded.In.BaseStream.Position = 0;

                unsafe
                {
                    // Pinning the buffers lets them be read as arrays of ints, so four bytes are
                    // compared at once.
                    fixed (byte* b1 = buffer1, b2 = buffer2, bDiff = diffBuffer)
                    {
                        int* iBuffer1 = (int*)b1;
                        int* iBuffer2 = (int*)b2;
                        int* iDiffBuffer = (int*)bDiff;

                        int currentReadSize = bufferSize;

                        int offset = 0;
                        int index = 0;

                        // For a 10000-byte file, blocks start at 0, 4096 and 8192, and the last
                        // read is 1808 bytes.
                        for (int readSize = 0; readSize < size; readSize += bufferSize)
                        {
                            currentReadSize = Math.Min(bufferSize, size - readSize);
                            if (RawMap.In.BaseStream.Position + bufferSize> RawMap.In.BaseStream.Length)
                                buffer1 = new byte[bufferSize];
                            else
                                RawMap.In.Read(buffer1, 0, currentReadSize);

                            Modded.In.Read(buffer2, 0, currentReadSize);
                            for (int i = 0; i < currentReadSize / 4; i++)
                            {
                                // A run starts at a word that differs, or at any word once the
                                // original's position is within one block of its end.
                                if ((iBuffer1[i] != iBuffer2[i]) | RawMap.In.BaseStream.Position + bufferSize > RawMap.In.BaseStream.Length)
                                {
                                    // The offset is a byte position in the file. Word 3 of the
                                    // block starting at 4096 gives 4108.
                                    offset = readSize + i * 4;
                                    index = 0;

                                    while ((i < currentReadSize / 4) && (iBuffer1[i] != iBuffer2[i]) | RawMap.In.BaseStream.Position + bufferSize > RawMap.In.BaseStream.Length)
                                    {
                                        // The run grows one word at a time, copying the modified
                                        // words. Index counts the bytes in the run.
                                        iDiffBuffer[index / 4] = iBuffer2[i];

                                        ++i;
                                        index += 4;
                                    }

                                    // The header and payload are written in the same order that
                                    // ApplyPatchData reads them: offset, length, bytes.
                                    PatchOut.Out.Write(offset);
                                    PatchOut.Out.Write(index);
                                    PatchOut.Out.Write(diffBuffer, 0, index);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The finally block closes all three files even if a read or write fails.
                PatchOut.Close();
                Modded.Close();
                RawMap.Close();
            }
        }
    }
}
