/*
 * Adds no members, so it binds only the queue and remote machine.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
	public class ResetPermissionsBinder : SelectQueueControlBinder
	{   
	}
}
