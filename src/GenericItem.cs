using System;

namespace NZSDK_CSharpSample
{
	/// <summary>
	/// Combo box item: shows its text and carries a value.
	/// </summary>
	public class GenericItem
	{
		string itemText;
		object itemValue;

		public GenericItem( string text, object value )
		{
			itemText = text;
			itemValue = value;
		}

		public object ItemValue { get { return itemValue; } }

		public override string ToString()
		{
			return itemText;
		}
	}
}
