/*
 * Tests two WinToolkit binding lists that must raise ListChanged on a UI thread rather than on the
 * thread that changed them. ThreadedBindingList is checked against the SynchronizationContext that
 * was current when it was built. BindingListInvoked is checked against the ISynchronizeInvoke it
 * is given. Two test doubles make the delivery path visible: RecordingContext runs posted
 * callbacks inline and flags them, and QueueingInvoke holds a BeginInvoke call until the test
 * releases it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinToolkit;
using Xunit;

public class BindingListTests
{
    /// <summary>
    /// Post runs the callback at once on the calling thread, and Posting is true only for that
    /// call. Send is not overridden, so the base class invokes directly and a handler reached
    /// through Send sees false.
    /// </summary>
    class RecordingContext : SynchronizationContext
    {
        public bool Posting;

        public override void Post(SendOrPostCallback d, object state)
        {
            Posting = true;
            d(state);
            Posting = false;
        }
    }

    /// <summary>Queues what BeginInvoke is given; invoking is required except while it runs.</summary>
    class QueueingInvoke : ISynchronizeInvoke
    {
        /// <summary>
        /// This holds only the latest BeginInvoke call, so a second call replaces the first.
        /// </summary>
        public Action Queued;
        bool running;

        /// <summary>
        /// This is false only while a queued call runs, so code that checks InvokeRequired from
        /// inside that call runs directly instead of queueing again.
        /// </summary>
        public bool InvokeRequired { get { return !running; } }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            Queued = () => { running = true; method.DynamicInvoke(args); running = false; };
            // The null result, EndInvoke and Invoke all fail loudly, so the test breaks if the
            // list waits on a call or invokes synchronously.
            return null;
        }

        public object EndInvoke(IAsyncResult result) { throw new NotSupportedException(); }

        public object Invoke(Delegate method, object[] args) { throw new NotSupportedException(); }
    }

    [Fact]
    public void ThreadedBindingList_raises_changes_through_the_context_it_was_created_in()
    {
        SynchronizationContext previous = SynchronizationContext.Current;
        RecordingContext context = new RecordingContext();
        SynchronizationContext.SetSynchronizationContext(context);
        // The context is current only during construction and is restored before Add, so a true
        // flag shows the list kept the context it was built with.
        ThreadedBindingList<int> list = new ThreadedBindingList<int>();
        SynchronizationContext.SetSynchronizationContext(previous);
        List<bool> raisedInContext = new List<bool>();
        list.ListChanged += (sender, e) => raisedInContext.Add(context.Posting);

        list.Add(1);

        Assert.Equal(new[] { true }, raisedInContext);
    }

    [Fact]
    public void ThreadedBindingList_lets_its_context_thread_take_the_lock_while_a_worker_removes()
    {
        SynchronizationContext previous = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        ThreadedBindingList<int> list = new ThreadedBindingList<int> { 1 };
        ManualResetEvent locked = new ManualResetEvent(false);
        // The worker takes the list's lock before calling Remove, and Remove raises its change
        // toward this thread's Windows Forms context.
        Thread worker = new Thread(() => { lock (list) { locked.Set(); list.Remove(1); } });
        worker.Start();
        locked.WaitOne();

        // This succeeds within 5 s only if Remove returns without waiting on this blocked thread.
        // Otherwise the worker keeps the lock and the test fails instead of hanging.
        bool entered = Monitor.TryEnter(list, 5000);
        if (entered)
        {
            list.Add(2);
            Monitor.Exit(list);
        }
        // This pumps the posted change callbacks until the worker ends.
        while (worker.IsAlive)
            Application.DoEvents();
        SynchronizationContext.SetSynchronizationContext(previous);

        Assert.True(entered);
        // The order is Remove(1) then Add(2), because the lock is entered only after the worker's
        // Remove, which leaves { 2 }.
        Assert.Equal(new[] { 2 }, list);
    }

    [Fact]
    public void BindingListInvoked_queues_changes_with_BeginInvoke_when_invoke_is_required()
    {
        QueueingInvoke invoke = new QueueingInvoke();
        BindingListInvoked<int> list = new BindingListInvoked<int>(invoke);
        List<ListChangedType> raised = new List<ListChangedType>();
        list.ListChanged += (sender, e) => raised.Add(e.ListChangedType);

        // InvokeRequired is true here, so the event must be queued and not raised yet.
        list.Add(1);

        Assert.Empty(raised);
        invoke.Queued();
        Assert.Equal(ListChangedType.ItemAdded, Assert.Single(raised));
    }

    [Fact]
    public void BindingListInvoked_DataSource_replaces_the_items_with_only_Reset_events()
    {
        BindingListInvoked<int> list = new BindingListInvoked<int>(new[] { 1, 2, 3 });
        List<ListChangedType> raised = new List<ListChangedType>();
        list.ListChanged += (sender, e) => raised.Add(e.ListChangedType);

        // Replacing 1,2,3 with 4,5 must raise at least one event, and only Reset events, never
        // ItemAdded or ItemDeleted.
        list.DataSource = new[] { 4, 5 };

        Assert.Equal(new[] { 4, 5 }, list);
        Assert.NotEmpty(raised);
        Assert.All(raised, type => Assert.Equal(ListChangedType.Reset, type));
    }
}
