using System;
using System.Reflection;

namespace Tests
{
	/// <summary>
	/// A program's base directory ends with a separator, and some of the player's code appends
	/// folder names to it directly; xunit's test domain gives it without one, so it is added here.
	/// </summary>
	public abstract class TestBase
	{
		static TestBase()
		{
			PropertyInfo setupProperty = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
			AppDomainSetup setup = (AppDomainSetup)setupProperty.GetValue(AppDomain.CurrentDomain);
			setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
		}
	}
}
