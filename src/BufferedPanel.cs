using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// A panel that paints double-buffered, so the board does not flicker on every timer tick.
	/// </summary>
	class BufferedPanel : Panel
	{
		public BufferedPanel()
		{
			DoubleBuffered = true;
		}
	}
}
