/*
 * Tags a member with the "PropertyChangedCategory" key, which matches an entry in the Resources
 * class.
 */
using System;

namespace Prilelix.WebBrowserEx.ComponentModel
{
	/// <summary>
	/// 提供属性表将属性显示到 PropertyChangedCategory 属性类别中所需的信息
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	sealed class PropertyChangedCategoryAttribute : ResourcesCategoryAttribute
	{
		public PropertyChangedCategoryAttribute() : base("PropertyChangedCategory")
		{
		}
	}
}
