namespace NZSDK_CSharpSample.Properties
{
	internal sealed partial class Settings
	{
		/// <summary>
		/// Mono saves a setting that still holds its default value as empty, so each one is set
		/// to its own value before saving.
		/// </summary>
		public override void Save()
		{
			foreach ( System.Configuration.SettingsProperty property in Properties )
				this[ property.Name ] = this[ property.Name ];
			base.Save();
		}
	}
}
