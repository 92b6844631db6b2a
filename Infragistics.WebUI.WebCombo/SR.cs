namespace Infragistics.WebUI.WebCombo
{
	using System;
	using System.ComponentModel;
	using System.Resources;

	/// <summary>
	/// The combo's strings, from its "Strings" resource (<see cref="AssemblyRef.BaseResourceName"/>).
	/// </summary>
	internal sealed class SR
	{
		private static readonly ResourceManager resources = new ResourceManager(AssemblyRef.BaseResourceName, typeof(SR).Assembly);

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}
	}

	/// <summary>
	/// A property description read from the "Strings" resource by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded;

		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		public override string Description
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}

	/// <summary>
	/// A property category read from the "Strings" resource by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	/// <summary>
	/// The arguments, comma-separated, that a client-side event handler is called with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		private readonly string arguments;

		public ClientSideEventArgumentsAttribute(string arguments)
		{
			this.arguments = arguments;
		}

		public string Arguments
		{
			get { return arguments; }
		}
	}
}
