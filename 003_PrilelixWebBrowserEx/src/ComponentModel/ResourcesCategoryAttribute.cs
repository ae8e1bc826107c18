using System;
using System.ComponentModel;
using Prilelix.WebBrowserEx.Properties;

namespace Prilelix.WebBrowserEx.ComponentModel
{
	/// <summary>
	/// A property category whose shown text is read from the resource strings by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	class ResourcesCategoryAttribute : CategoryAttribute
	{
		public ResourcesCategoryAttribute(string category) : base(category)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return Resources.ResourceManager.GetString(value, Resources.Culture);
		}
	}
}
