using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Utilities.UI;

namespace AutoMate.Plugins.Msmq.Binders
{
	/// <summary>
	/// Binder for the list-messages step: adds the dataset that receives the list to the queue
	/// settings it inherits.
	/// </summary>
	public class ListMessagesBinder : SelectQueueControlBinder
	{
		#region Parameters

		public const string PResultDataset = Parameters.ParamDataset;

		#endregion Parameters

		#region Properties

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
			ResultDataset = p.GetString(PResultDataset);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PResultDataset, ResultDataset);
		}

		#endregion Methods
	}
}
