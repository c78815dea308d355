/*
 * Holds the five values of a create-queue step and moves them between a step's keys and the
 * binder. Load reads each key into its property, and Save writes each property back, each after
 * the base class has done its part. Every setter raises PropertyChanged with the property's name,
 * so a bound view sees each change, including the ones Load makes. The key names come from the
 * shared Parameters constants, so this binder reads and writes the same keys as any other binder
 * that uses those constants.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate.Plugins.Msmq.Binders
{
	/// <summary>
	/// Binder for the create-queue step: the new queue's name and machine, whether it is private
	/// or transactional, and the dataset that receives its properties.
	/// </summary>
	public class CreateQueueBinder : GenericBinder
	{
		#region Parameters

		/// <summary>
		/// These constants are the step keys; the tests show them saved as NAME, REMOTEMACHINE,
		/// PRIVATE, TRANSACTIONAL and RESULTDATASET.
		/// </summary>
		public const string PName = Parameters.ParamName;
		public const string PRemoteMachine = Parameters.ParamRemoteMachine;
		public const string PPrivate = Parameters.ParamPrivate;
		public const string PTransactional = Parameters.ParamTransactional;
		public const string PResultDataset = Parameters.ParamDataset;

		#endregion Parameters

		#region Properties

		private string _Name;

		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value; RaisePropertyChanged("Name");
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

		private bool _Private;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public bool Private
		{
			get
			{
				return _Private;
			}
			set
			{
				_Private = value; RaisePropertyChanged("Private");
			}
		}

		private bool _Transactional;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public bool Transactional
		{
			get
			{
				return _Transactional;
			}
			set
			{
				_Transactional = value; RaisePropertyChanged("Transactional");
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
			Name = p.GetString(PName);
			RemoteMachine = p.GetString(PRemoteMachine);
			// GetBoolean is true only for YES or TRUE, in any case; a missing key or any other
			// text loads as false.
			Private = p.GetBoolean(PPrivate);
			Transactional = p.GetBoolean(PTransactional);
			ResultDataset = p.GetString(PResultDataset);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			// Set with a null string leaves the key out, so an unset name, machine or dataset is
			// not written, while Private and Transactional are always written, as YES or NO.
			p.Set(PName, Name);
			p.Set(PRemoteMachine, RemoteMachine);
			p.Set(PPrivate, Private);
			p.Set(PTransactional, Transactional);
			p.Set(PResultDataset, ResultDataset);
		}

		#endregion Methods
	}
}
