/*
 * A CollectionBase that turns its insert, remove and clear hooks into before and after events,
 * passes the index and item for inserts and removes, and stays silent while suspended.
 */
using System.Collections;
using System.ComponentModel;

namespace DorbeNex.Controls.Helpers
{
  public abstract class CollectionWithEvents : CollectionBase
  {
    /// <summary>
    /// Any nonzero count makes IsSuspended true and mutes all six events, but the list itself still
    /// changes.
    /// </summary>
    internal int SuspendCount;
    internal CollectionClear ClearingHandler;
    internal CollectionClear ClearedHandler;
    internal CollectionChange InsertingHandler;
    internal CollectionChange InsertedHandler;
    internal CollectionChange RemovingHandler;
    internal CollectionChange RemovedHandler;

    [Browsable(false)]
    public event CollectionClear Clearing;

    [Browsable(false)]
    public event CollectionClear Cleared;

    [Browsable(false)]
    public event CollectionChange Inserting;

    [Browsable(false)]
    public event CollectionChange Inserted;

    [Browsable(false)]
    public event CollectionChange Removing;

    [Browsable(false)]
    public event CollectionChange Removed;

    [Browsable(false)]
    public bool IsSuspended => this.SuspendCount != 0;

    protected override void OnClear()
    {
      if (!this.IsSuspended)
        this.Clearing?.Invoke();
    }

    protected override void OnClearComplete()
    {
      if (!this.IsSuspended)
        this.Cleared?.Invoke();
    }

    /// <summary>
    /// Runs before the item enters the list, so a handler that throws stops the insert; Inserted
    /// follows only once the item is in place.
    /// </summary>
    protected override void OnInsert(int index, object value)
    {
      if (!this.IsSuspended)
        this.Inserting?.Invoke(index, value);
    }

    protected override void OnInsertComplete(int index, object value)
    {
      if (!this.IsSuspended)
        this.Inserted?.Invoke(index, value);
    }

    /// <summary>
    /// Removing sees the item still at its index; Removed fires after it is gone.
    /// </summary>
    protected override void OnRemove(int index, object value)
    {
      if (!this.IsSuspended)
        this.Removing?.Invoke(index, value);
    }

    protected override void OnRemoveComplete(int index, object value)
    {
      if (!this.IsSuspended)
        this.Removed?.Invoke(index, value);
    }
  }
}
