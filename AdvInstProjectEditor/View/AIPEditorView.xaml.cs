/*
 * Code-behind of the editor's WPF view; InitializeComponent loads its markup.
 */
using System.Windows.Controls;

namespace Selbedex.AdvInstProjectEditor.View
{
	public partial class AIPEditorView : UserControl
	{
		public AIPEditorView()
		{
			InitializeComponent();
		}
	}
}
