/*
 * xUnit tests for Watch; xUnit builds a new class instance per test, so each fact starts from a
 * fresh room/dest/path watch and no listeners or disposal leak between facts. They cover null
 * rejection, duplicates, removal and logged failure after disposal, equality and hashing, and
 * throwing after disposal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SYNEVEL.FileUtility.Tests
{
    public class WatchTests
    {
        /// <summary>
        /// Same field values as the shared watch, so only its runtime type can make Equals fail.
        /// </summary>
        class DerivedWatch : Watch
        {
            public DerivedWatch() : base("room", "dest", "path") { }
        }

        Watch watch = new Watch("room", "dest", "path");

        [Fact]
        public void CreateKeepsFieldsAndRejectsNulls()
        {
            Assert.Equal(new object[] { "room", "dest", "path" }, new object[] { watch.Classroom, watch.Dest, watch.Path });
            Assert.Throws<ArgumentNullException>(() => new Watch(null, "dest", "path"));
            Assert.Throws<ArgumentNullException>(() => new Watch("room", null, "path"));
            Assert.Throws<ArgumentNullException>(() => new Watch("room", "dest", null));
        }

        [Fact]
        public void AddListenerHoldsEqualClientsOnce()
        {
            watch.AddListener("a");
            // A distinct string instance with equal contents, so a count of 1 shows listeners are
            // matched by value, not by reference.
            watch.AddListener(new string('a', 1));
            Assert.Equal(1, watch.Count);
        }

        [Fact]
        public void RemoveListenerDropsHeldIgnoresOthersAndLogsFailure()
        {
            watch.AddListener("a");
            watch.AddListener("b");
            watch.RemoveListener("a");
            // Removing a client that was never added must neither throw nor change the count.
            watch.RemoveListener("c");
            Assert.Equal(1, watch.Count);
            watch.Dispose();
            StringWriter output = new StringWriter();
            // Redirects console output so the logged line can be checked, since LoggerClient
            // writes through Console.WriteLine.
            Console.SetOut(output);
            watch.RemoveListener("b");
            Assert.StartsWith("[File] FILE: System.NullReferenceException", output.ToString());
        }

        [Fact]
        public void EqualsNeedsExactTypeAndSameFields()
        {
            Assert.True(watch.Equals(new Watch("room", "dest", "path")));
            Assert.False(watch.Equals(new Watch("room", "dest", "PATH")));
            Assert.False(watch.Equals(new Watch("room", "other", "path")));
            Assert.False(watch.Equals(new DerivedWatch()));
            Assert.False(watch.Equals(null));
            Assert.Contains(new Watch("room", "dest", "path"), new HashSet<Watch> { watch });
        }

        [Fact]
        public void DisposeDropsListeners()
        {
            watch.Dispose();
            Assert.Throws<NullReferenceException>(() => watch.Count);
            Assert.Throws<NullReferenceException>(() => watch.AddListener("a"));
        }
    }
}
