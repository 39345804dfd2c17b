namespace AndroidElectricity
{
	public static class ConstantInfo
	{
		/// <summary>The request timeout in milliseconds.</summary>
		public const double APP_TIMEOUT = 30000;
	}
}
