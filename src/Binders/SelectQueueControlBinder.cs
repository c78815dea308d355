/*
 * Base binder for a single queue target. It holds QUEUE and REMOTEMACHINE, loads and saves them
 * after GenericBinder does its own work, and offers RQueue as the checked getter.
 * QueueExistsBinder and ResetPermissionsBinder build on it.
 */
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Attributes;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate.Plugins.Msmq.Binders
{
    public class SelectQueueControlBinder : GenericBinder
    {
		#region Parameters

		public const string PQueue = "QUEUE";
		public const string PRemoteMachine = "REMOTEMACHINE";

		#endregion Parameters

		#region RequiredProperties

		/// <summary>
		/// Throws MissingRequiredParameterException naming QUEUE when Queue is null, empty or
		/// whitespace only.
		/// </summary>
		public string RQueue
		{
			get
			{
				if (string.IsNullOrWhiteSpace(Queue))
				{
					throw new MissingRequiredParameterException(PQueue);
				}
				return Queue;
			}
		}

		#endregion

		#region Properties

		private string _Queue;

		public string Queue
		{
			get
			{
				return _Queue;
			}
			set
			{
				_Queue = value; RaisePropertyChanged("Queue");
			}
		}

		private string _RemoteMachine;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string RemoteMachine
		{
			get
			{
				return _RemoteMachine;
			}
			set
			{
				_RemoteMachine = value; RaisePropertyChanged("RemoteMachine");
			}
		}

		#endregion

		#region Methods

		public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			Queue = p.GetString(PQueue);
			// RemoteMachine has no checked getter, so a blank value is accepted.
			RemoteMachine = p.GetString(PRemoteMachine);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PQueue, Queue);
			p.Set(PRemoteMachine, RemoteMachine);
		}

		#endregion
	}
}
