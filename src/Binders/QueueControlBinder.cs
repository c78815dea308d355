namespace AutoMate.Plugins.Msmq.Binders
{
	/// <summary>
	/// The queue and remote machine of a step that acts on one queue; the base of the send,
	/// retrieve, wait and set-permissions binders.
	/// </summary>
	public class QueueControlBinder : SelectQueueControlBinder
	{
	}
}
