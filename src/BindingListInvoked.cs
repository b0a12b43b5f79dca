using System.Collections.Generic;
using System.ComponentModel;

namespace WinToolkit
{
    /// <summary>
    /// A generic subclass of BindingList that can be bound to a Form control
    /// It executes the events in a specified invoke object
    /// </summary>
    public sealed class BindingListInvoked<T> : BindingList<T>
    {
        #region Private Fields

        private ISynchronizeInvoke _invoke;
        #endregion

        #region Constructors

        public BindingListInvoked()
        { }

        /// <param name="invoke"> It's most common to set "this" (the Form you are in)</param>
        public BindingListInvoked(ISynchronizeInvoke invoke)
        {
            this._invoke = invoke;
        }

        public BindingListInvoked(IList<T> items)
        {
            this.DataSource = items;
        }

        #endregion


        #region Overrides

        /// <summary>
        /// When the invoke target is on another thread, the event is queued with BeginInvoke and
        /// the caller does not wait.
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (_invoke != null)
            {
                if (_invoke.InvokeRequired)
                {
                    _invoke.BeginInvoke(new ListChangedDelegate(base.OnListChanged), new object[] { e });
                    return;
                }
            }
            base.OnListChanged(e);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Bind a list as a data source
        /// !! It provides a mechanism to do mass binding
        /// </summary>
        public IList<T> DataSource
        {
            get { return this; }
            set
            {
                if (value != null)
                {
                    // Events are switched off while adding so binding sees one Reset instead of
                    // one event per item.
                    ClearItems();
                    this.RaiseListChangedEvents = false;
                    foreach (T item in value)
                    {
                        base.Add(item);
                    }
                    this.RaiseListChangedEvents = true;
                    this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }

        #endregion
        private delegate void ListChangedDelegate(ListChangedEventArgs e);
    }
}
