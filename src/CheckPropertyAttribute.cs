using System;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for CheckProperty.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple=false,Inherited=false)]
	internal class CheckPropertyAttribute : Attribute
	{
		public CheckPropertyAttribute()
		{
		}
	}
}
