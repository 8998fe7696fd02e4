/*
 * Listeners for the about frame: closing the frame or pressing its button ends the whole process
 * with exit status 0, not just the window.
 */
#pragma warning disable 1591

namespace com.sap.mw.jco.util
{
	internal sealed class AboutWindowCloseListener : java.awt.@event.WindowAdapter
	{
		private readonly AboutDialog dialog;

		internal AboutWindowCloseListener(AboutDialog dialog) : base()
		{
			this.dialog = dialog;
		}

		public override void windowClosing(java.awt.@event.WindowEvent e)
		{
			java.lang.System.exit(0);
		}
	}

	internal sealed class AboutOkListener : java.lang.Object, java.awt.@event.ActionListener
	{
		private readonly AboutDialog dialog;

		internal AboutOkListener(AboutDialog dialog) : base()
		{
			this.dialog = dialog;
		}

		public void actionPerformed(java.awt.@event.ActionEvent e)
		{
			java.lang.System.exit(0);
		}
	}
}
