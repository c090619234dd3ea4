namespace EvsaRel
{
	/// <summary>
	///  Item de ListBox
	/// </summary>
	public class ListItem
	{
		private object keyValue;
		private string textValue;
		/// <summary>Construtor</summary>
		/// <param name="key">Chave</param>
		/// <param name="text">Texto</param>
		public ListItem(object key, string text)
		{
			// Both values go through the public setters unchecked, so null is accepted for key and
			// text alike.
			Key = key;
			Text = text;
		}
		/// <summary>Chave</summary>
		public object Key {
			get {
				return keyValue;
			}
			set {
				keyValue = value;
			}
		}
		/// <summary>Texto</summary>
		public string Text {
			get {
				return textValue;
			}
			set {
				textValue = value;
			}
		}
	}
}
