/*
 * Defines an attribute that carries optional description text, and an error manager whose shared
 * instance is created lazily on first use.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;

namespace ServiceCore
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class DescriptionAttribute : Attribute
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used.
		/// </summary>
		public String Description { get; private set; }

		public DescriptionAttribute()
		{
		}

		public DescriptionAttribute(String description)
		{
			this.Description = description;
		}
	}

	public sealed class ErrorManager
	{
		private static ErrorManager _instance;

		public ErrorManager() { }

		public static ErrorManager Instance
		{
			// The first read creates the instance, and later reads return that same object.
			get { return _instance ?? (_instance = new ErrorManager()); }
		}
	}
}
