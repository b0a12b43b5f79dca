/*
 * Binding list that raises its events on the SynchronizationContext that was current when it was
 * constructed, so bound UI controls can follow changes made on worker threads.
 */
using System.Threading;
using System.ComponentModel;


namespace WinToolkit
{
    public sealed class ThreadedBindingList<T> : BindingList<T>
    {
        #region Attributes

        /// <summary>
        /// Captured once, at construction. When it is null, events run on whichever thread changes
        /// the list.
        /// </summary>
        private SynchronizationContext ctx = SynchronizationContext.Current;

        #endregion
        #region Constructors

        public ThreadedBindingList()
        { }

        #endregion
        #region Overrides

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // Send blocks until the handler has run, so a NewObject set by a handler is available
            // when the base add continues.
            if (ctx == null)
                BaseAddingNew(e);
            else
                ctx.Send(x => BaseAddingNew(e), null);
        }
        private void BaseAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
        }
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // Post queues the event without blocking the worker. On the context's own thread the
            // event runs inline, so it stays in order with the change.
            if (ctx == null || SynchronizationContext.Current == ctx)
                BaseListChanged(e);
            else
                ctx.Post(x => BaseListChanged(e), null);
        }
        private void BaseListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }

        #endregion

    }
}
