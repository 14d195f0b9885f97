// Stand-in for the A-VX system that makes disks (see MsdImage.cs, SampleDisk.cs).
//   MsdWriter <folder>                     writes the sample images fenvinix000 and VOL001
//   MsdWriter --append-log <image> <count> adds job-log records to an image, in place
using System;

namespace MsdWriter
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "--append-log")
            {
                SampleDisk.AppendJobLog(args[1], int.Parse(args[2]));
                return 0;
            }
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: MsdWriter <folder> | MsdWriter --append-log <image> <count>");
                return 2;
            }
            string folder = System.IO.Path.GetFullPath(args[0]);
            SampleDisk.Write(folder);
            Console.WriteLine("registration {0}: path {1}, images {2} and {3}", SampleDisk.Registration, folder, SampleDisk.SystemVolume, SampleDisk.DataVolume);
            return 0;
        }
    }
}
