/*
 * Checks how RecentFilesCollection orders recent files: new files go on top, the list is trimmed
 * to Capacity, a repeated file moves up, and the fixed menu items always stay at the end. Paths
 * are compared as text, so "/tmp/./a.xml" counts as a file of its own.
 */
using System.Linq;
using BriveTor.UI.Controls;
using Xunit;

namespace MedStaff.Tests.BriveTor
{
    public class RecentFilesCollectionTests
    {
        [Fact]
        public void NewFilesGoOnTopUpToCapacityAndRepeatsMoveUp()
        {
            var recent = new RecentFilesCollection(new[] { new RecentFileItem("/tmp/a.xml"), new RecentFileItem("/tmp/b.xml") });
            // With capacity 3, the two starting files leave room for one more before anything is
            // dropped.
            recent.Capacity = 3;

            var added = new RecentFileItem();
            var changed = new System.Collections.Generic.List<string>();
            added.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // AddRecentFile fills in the given item's time and name and puts it on top.
            recent.AddRecentFile("/tmp/c.xml", added);
            // Bound views hear of both values that AddRecentFile fills in.
            Assert.Equal(new[] { "LastWriteTime", "FileName" }, changed);
            Assert.NotEqual(System.DateTime.MinValue, added.LastWriteTime);
            recent.AddRecentFile("/tmp/d.xml", new RecentFileItem());
            // Trace: [a, b] + c gives [c, a, b]; + d gives [d, c, a, b], and trimming to 3 drops
            // b.
            Assert.Equal(new[] { "/tmp/d.xml", "/tmp/c.xml", "/tmp/a.xml" }, recent.GetRecentFiles().Select(f => f.FileName));

            recent.AddRecentFile("/tmp/./a.xml", new RecentFileItem());
            // The path is not normalized, so "/tmp/./a.xml" is new: it goes on top and the old
            // a.xml falls off the end.
            Assert.Equal(new[] { "/tmp/./a.xml", "/tmp/d.xml", "/tmp/c.xml" }, recent.GetRecentFiles().Select(f => f.FileName));
            // Any change to the list sets IsChanged.
            Assert.True(recent.IsChanged);

            // Opening a listed entry again moves it to the top.
            RecentFileItem listed = recent[2];
            recent.AddRecentFile(listed.FileName, listed);
            Assert.Equal(new[] { "/tmp/c.xml", "/tmp/./a.xml", "/tmp/d.xml" }, recent.GetRecentFiles().Select(f => f.FileName));

            // The separator, "open another file" and the hidden item stay at the end.
            Assert.Equal(new[] { RecentFileItem.Separator, RecentFileItem.OpenExistingFile, RecentFileItem.Hidden }, recent.Skip(3));
        }

        [Fact]
        public void ConstructorKeepsAtMostTheDefaultCapacity()
        {
            var files = Enumerable.Range(0, 15).Select(i => new RecentFileItem("/tmp/" + i + ".xml"));
            // Without a capacity set, the constructor keeps 10 of the 15 files.
            var recent = new RecentFilesCollection(files);
            Assert.Equal(10, recent.GetRecentFiles().Count());
            // 13 = 10 files + separator + "open existing file" + hidden item.
            Assert.Equal(13, recent.Count);

            var empty = new RecentFilesCollection();
            // With no files the separator is left out, so only the two other fixed items remain.
            Assert.Equal(new[] { RecentFileItem.OpenExistingFile, RecentFileItem.Hidden }, empty);
        }
    }
}
