/*
 * Gives each test its own temporary folder of sample images written by SampleDisk.Write. It points
 * the process-wide Ebcdic.ThisSettings at a new Settings whose registrations name those images.
 * Disk returns the first registration, ImagePath joins a volume name to the folder, and Dispose
 * removes the folder.
 */
using System;
using System.IO;
using DorreRex;
using MsdWriter;

namespace Tests
{
    /// <summary>A fresh copy of the stand-in's sample images, registered as Ebcdic.ThisSettings' disk.</summary>
    public class SampleImage : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of different tests apart.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "msdtest-" + Guid.NewGuid().ToString("N"));

        public SampleImage()
        {
            SampleDisk.Write(Folder);
            // Replacing ThisSettings drops whatever earlier tests changed on the previous object.
            Ebcdic.ThisSettings = new Settings();
            Ebcdic.ThisSettings.FenvinixNames = SampleDisk.FenvinixNames(Folder);
        }

        public FenvinixName Disk { get { return Ebcdic.ThisSettings.GetFenvinixNames()[0]; } }

        public string ImagePath(string volume) { return Path.Combine(Folder, volume); }

        public void Dispose()
        {
            // Any failure to delete is ignored, so disposal itself never fails a test.
            try { Directory.Delete(Folder, true); } catch { }
        }
    }
}
