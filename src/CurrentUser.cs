namespace AvtoTechCentre
{
	/// <summary>
	/// Process-wide holder for the logged-on employee; forms read it after logon, so it must be
	/// filled first.
	/// </summary>
	public static class CurrentUser
	{
		/// <summary>
		/// Название роли текущего сотрудника
		/// </summary>
		public static string RoleName { get; set; }
		/// <summary>
		/// фио текущего сотрудника
		/// </summary>
		public static string Name { get; set; }
		/// <summary>
		/// id текущего сотрудника
		/// </summary>
		public static int Id { get; set; }
	}
}
