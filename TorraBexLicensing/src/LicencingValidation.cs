using Ac.Gui.Forms;
using Sp.Agent;
using Sp.Agent.Administrate;
using System;

namespace TorraBex.Licensing {
	public static class LicencingValidation {
		/// <summary>
		/// Shows any exception that may occur and don't run potential-licensed software
		/// </summary>
		public static void StartIfValid(Action startProtected, Action checkSoftwarePotentialLicencing) {
			// A failing check or failing protected start is shown, never rethrown.
			try {
				// Protected code runs only when the licence check returns true.
				if (Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
					startProtected();
			}
			catch(Exception exception) {
				ExceptionHandler.Show(exception);	
			}
		}
	}
}
