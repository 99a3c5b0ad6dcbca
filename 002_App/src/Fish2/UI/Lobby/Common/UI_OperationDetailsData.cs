/*
 * Holds an operation's name, product name and icon name as strings fixed at construction; the
 * setters are private and nothing is checked.
 */
using UI.Model.Prices;
using Fish2.UI.Common.Elements.Tags;
using UI.Model;

namespace Fish2.UI.Lobby.Common
{
	public class UI_OperationDetailsData
	{
		public string OperationName
		{
			get;
			private set;
		}

		public string ProductName
		{
			get;
			private set;
		}

		public string OperationIcon
		{
			get;
			private set;
		}

		public UI_OperationDetailsData(string operationName, string productName, string operationIcon)
		{
			this.OperationName = operationName;
			this.ProductName = productName;
			this.OperationIcon = operationIcon;
		}
	}
}
