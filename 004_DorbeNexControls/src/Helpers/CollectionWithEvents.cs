using System.Collections;
using System.ComponentModel;

namespace DorbeNex.Controls.Helpers
{
  /// <summary>
  /// Derived collections get paired before and after events for insert, remove and clear.
  /// </summary>
  public abstract class CollectionWithEvents : CollectionBase
  {
    internal int SuspendCount;
    internal CollectionClear ClearingHandler;
    internal CollectionClear ClearedHandler;
    internal CollectionChange InsertingHandler;
    internal CollectionChange InsertedHandler;
    internal CollectionChange RemovingHandler;
    internal CollectionChange RemovedHandler;

    /// <summary>
    /// Hidden from the property grid, like the other events here.
    /// </summary>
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

    /// <summary>
    /// A counter, not a flag: any nonzero value reads as suspended.
    /// </summary>
    [Browsable(false)]
    public bool IsSuspended => this.SuspendCount != 0;
  }
}
