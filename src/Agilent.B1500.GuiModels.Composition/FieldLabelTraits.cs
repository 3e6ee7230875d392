using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// The look of a label beside a field: the fields' font, text centred vertically.
	/// </summary>
	public class FieldLabelTraits
	{
		public void ApplyTo(Label label)
		{
			label.Font = new Font("Tahoma", 9f);
			label.TextAlign = ContentAlignment.MiddleLeft;
		}
	}
}
