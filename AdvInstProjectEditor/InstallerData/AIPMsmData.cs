/*
 * Data model that stores nothing: SetMember discards values and GetMember always returns an empty
 * string.
 */
using System.Windows;

namespace Selbedex.AdvInstProjectEditor
{
	class AIPMsmData : AIPBaseData
	{
		internal AIPMsmData(UIElement aView) : base(aView)
		{
		}

		protected override void SetMember(int position, string value)
		{
		}

		protected override string GetMember(int position)
		{
			return string.Empty;
		}
	}
}
