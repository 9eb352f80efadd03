using System.Windows.Forms;

using ValneTix.Model.DBSync;

namespace ValneTix.UI.Forms
{
	//Form to specify the DBSync mode before starting DBSync: either accept all 
	//external values, accept all internal values, or prompt for each sync item.
	internal partial class SelectDBSyncModeForm : Form
	{
		public SelectDBSyncModeForm() : base()
		{
			InitializeComponent();
			FontFixer.FixFonts(this);
		}

		//*****************************************************
		//*** Access methods
		//*****************************************************
		public ObjectSyncMode GetSyncMode()
		{
			// Neither accept option checked falls through to manual resolution, which matches
			// rbPrompt being checked by default.
			if (this.rbAcceptExternal.Checked)
				return ObjectSyncMode.AcceptExternal;
			else if (this.rbAcceptInternal.Checked)
				return ObjectSyncMode.AcceptInternal;
			else
				return ObjectSyncMode.ManuallyResolve;
		}
	}
}
