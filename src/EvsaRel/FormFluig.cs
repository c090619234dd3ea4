using System.Windows.Forms;

namespace EvsaRel
{
	public class FormFluig : Form
	{
		public string ServerAddress { get; set; }
		public string DataServerName { get; set; }
		public string ContextString { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }

		public void InitializeForm()
		{
		}
	}
}
