namespace AutoMate.Plugins.Msmq.Binders
{
	/// <summary>
	/// Adds nothing to its base: purging a queue needs only the queue and remote machine.
	/// </summary>
	public class PurgeQueueBinder : SelectQueueControlBinder
	{
	}
}
