/*
 * Tags a member with the "BehaviorCategory" key, which matches an entry in the Resources class.
 */
using System;

namespace Prilelix.WebBrowserEx.ComponentModel
{
	/// <summary>
	/// 提供属性表将属性显示到 BehaviorCategory 属性类别中所需的信息
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	sealed class BehaviorCategoryAttribute : ResourcesCategoryAttribute
	{
		public BehaviorCategoryAttribute() : base("BehaviorCategory")
		{
		}
	}

}
