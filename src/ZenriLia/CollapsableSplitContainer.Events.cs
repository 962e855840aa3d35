/*
 * Declares four delegates for collapse and expand notifications. Each takes a sender and its own
 * event-args type: CollapsedEventArgs, CollapsingEventArgs, ExpandedEventArgs or
 * ExpandingEventArgs.
 */
namespace ZenriLia
{
	#region Using directives


	#endregion

	#region CollapsedEventHandler

	public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);

	#endregion


	#region CollapsingEventHandler

	public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);

	#endregion


	#region ExpandedEventHandler

	public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);

	#endregion


	#region ExpandingEventHandler

	public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);

	#endregion
}
