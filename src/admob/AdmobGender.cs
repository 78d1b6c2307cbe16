namespace admob {
	/// <summary>
	/// User gender.
	/// </summary>
	/// <description>
	/// Gender of the target user.
	/// </description>
	public class AdmobGender
	{
		/// <summary>
		/// Target user is a MALE
		/// </summary>
		public static readonly int MALE = 1;
		/// <summary>
		/// Target user is a Femail
		/// </summary>
		public static readonly int FEMAIL = 2;
	}
}
