/*
 * Carries the list-queues step's queue type and result dataset between a step's keys and the
 * binder. It works like the other binders: Load runs after the base load, Save runs after the base
 * save, and each setter raises PropertyChanged.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate.Plugins.Msmq.Binders
{
	/// <summary>
	/// Binder for the list-queues step: which queues to list and the dataset that receives them.
	/// </summary>
	public class ListQueuesBinder : GenericBinder
	{
		#region Parameters

		public const string PQueueType = Parameters.ParamListType;
		public const string PResultDataset = Parameters.ParamDataset;

		/// <summary>
		/// This value is used when the stored type is missing or matches no member's markup.
		/// </summary>
		public const ListQueueType DQueueType = ListQueueType.AllPublicQueues;

		#endregion Parameters

		#region Properties

		private ListQueueType _QueueType;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public ListQueueType QueueType
		{
			get
			{
				return _QueueType;
			}
			set
			{
				_QueueType = value; RaisePropertyChanged("QueueType");
			}
		}

		private string _ResultDataset;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string ResultDataset
		{
			get
			{
				return _ResultDataset;
			}
			set
			{
				_ResultDataset = value; RaisePropertyChanged("ResultDataset");
			}
		}

		#endregion Properties

		#region Methods

		public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			// GetEnum compares the stored text with each member's EnumMarkup Parameter, or with
			// its name when it has none; a step with no LISTYPE loads AllPublicQueues, which the
			// tests see saved back as all_public_queues.
			QueueType = p.GetEnum<ListQueueType>(PQueueType, DQueueType);
			ResultDataset = p.GetString(PResultDataset);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			// The type is always written as its markup text, even when it is the default.
			p.Set(PQueueType, QueueType);
			p.Set(PResultDataset, ResultDataset);
		}

		#endregion Methods
	}
}
