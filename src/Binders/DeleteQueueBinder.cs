namespace AutoMate.Plugins.Msmq.Binders
{
	/// <summary>
	/// Adds nothing to its base: deleting a queue needs only the queue and remote machine.
	/// </summary>
	public class DeleteQueueBinder : SelectQueueControlBinder
	{
	}
}
