/*
 * Binds the queue-exists settings. SelectQueueControlBinder handles the queue and remote machine,
 * and this class adds the result variable, reading and writing RESULTVARIABLE after the base does
 * its part.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Attributes;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate.Plugins.Msmq.Binders
{
	public class QueueExistsBinder : SelectQueueControlBinder
	{
		#region Parameters

		public const string PResultVariable = "RESULTVARIABLE";

		#endregion Parameters

		#region RequiredProperties
		
		/// <summary>
		/// Returns ResultVariable, or throws MissingRequiredParameterException naming
		/// RESULTVARIABLE when it is null, empty or whitespace only.
		/// </summary>
		public string RResultVariable
		{
			get
			{
				if (string.IsNullOrWhiteSpace(ResultVariable))
				{
					throw new MissingRequiredParameterException(PResultVariable);
				}
				return ResultVariable;
			}
		}

		#endregion

		#region Properties

		private string _ResultVariable;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string ResultVariable
		{
			get
			{
				return _ResultVariable;
			}
			set
			{
				// The change is raised after the value is stored, so bound controls pick up the
				// new value.
				_ResultVariable = value; RaisePropertyChanged("ResultVariable");
			}
		}

		#endregion Properties

		#region Methods

		public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			ResultVariable = p.GetString(PResultVariable);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PResultVariable, ResultVariable);
		}

		#endregion
	}
}
