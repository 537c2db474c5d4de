/*
 * Walks a Watch through its life on the console: it adds a repeated listener, removes one,
 * compares with watches whose path differs only in case, then removes a listener after disposal.
 */
using System;

namespace SYNEVEL.FileUtility.Examples
{
    class Program
    {
        static void Main()
        {
            Watch watch = new Watch("Room 12", "Backup", "/data");
            Console.WriteLine("Created a watch on " + watch.Path);
            watch.AddListener("client 1");
            // The same client again, so the printed count shows whether duplicates are kept.
            watch.AddListener("client 1");
            watch.AddListener("client 2");
            Console.WriteLine("Listeners after adding 1, 1, 2: " + watch.Count);
            watch.RemoveListener("client 2");
            Console.WriteLine("After removing 2: " + watch.Count);
            Console.WriteLine("Equals a like watch: " + watch.Equals(new Watch("Room 12", "Backup", "/data")));
            Console.WriteLine("Equals it with /DATA: " + watch.Equals(new Watch("Room 12", "Backup", "/DATA")));
            watch.Dispose();
            Console.WriteLine("Disposed; a removal now logs:");
            watch.RemoveListener("client 1");
        }
    }
}
