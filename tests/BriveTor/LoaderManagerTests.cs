/*
 * Checks that LoaderManager hands out tasks in first-in, first-out order, and that a task enqueued
 * while another is running joins the back of the queue.
 */
using System.Collections.Generic;
using BriveTor;
using Xunit;

namespace MedStaff.Tests.BriveTor
{
    public class LoaderManagerTests
    {
        [Fact]
        public void TasksRunFirstInFirstOutAndMayEnqueueMore()
        {
            var manager = new LoaderManager();
            var done = new List<string>();
            // The first task adds a task while it runs; that task lands after "second", which was
            // queued earlier.
            manager.Enqueue((m, p) => { done.Add("first"); m.Enqueue((m2, p2) => done.Add("added")); });
            manager.Enqueue((m, p) => done.Add("second"));

            // The loop LoaderWindow.Load runs.
            LoaderTask task;
            while ((task = manager.Dequeue()) != null)
                task(manager, null);

            Assert.Equal(new[] { "first", "second", "added" }, done);
            // An empty queue returns null, which is what ends the loop.
            Assert.Null(manager.Dequeue());
        }
    }
}
