/*
 * Tree grid node event arguments. Collapsed and Expanded carry no data; Collapsing and Expanding
 * derive from CancelEventArgs, so handlers can cancel.
 */
using System;
using System.ComponentModel;

namespace IntelligentPlanning.ExDataGridView
{
  public class TreeGridNodeEventBase : EventArgs
  {
  }

  public class CollapsedEventArgs : TreeGridNodeEventBase
  {
  }

  public class ExpandedEventArgs : TreeGridNodeEventBase
  {
  }

  public class CollapsingEventArgs : CancelEventArgs
  {
  }

  public class ExpandingEventArgs : CancelEventArgs
  {
  }
}
