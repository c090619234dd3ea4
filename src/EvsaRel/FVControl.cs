using System.Windows.Forms;

namespace EvsaRel
{
	public class FVControl : UserControl
	{
		public static void Execute(FormulaVisualClient client, string context, string dataSetXML)
		{
		}
	}
}
